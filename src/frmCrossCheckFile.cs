/*
 * A modal dialog for picking the schedules to cross-check against a source schedule. It opens with
 * a tree of schedule groups and schedules read from the OleDb database, and a right-hand list
 * seeded with copies of the caller's list items. The > button and the < button (or the Delete key)
 * move tree schedules into that list and out of it again. Every list item's Tag holds a schedule
 * ID as a boxed int, and that ID is what duplicate checks compare. Ok hands the list back through
 * fileListView.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;

namespace Scheduler
{
	/// <summary>
	/// The tree's image indexes tell node kinds apart: 0 marks groups, 2 marks schedules and 4
	/// marks the Root node.
	/// </summary>
	public class frmCrossCheckFile : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Data.OleDb.OleDbConnection oleDbConnection1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView ScheduleTree;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView crossCheckList;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        /// <summary>
        /// Stays null until Ok is pressed, then refers to crossCheckList itself rather than to a
        /// copy of it.
        /// </summary>
        public ListView fileListView;

        /// <summary>
        /// The ID of the schedule being checked, which AddFileBtn_Click refuses to put into the
        /// list.
        /// </summary>
        private int sourceFileID;

		const int ROOT = 4;
		const int GROUPNODE = 0;
		const int GROUPNODEOPEN = 1;
		const int SCHEDULENODE = 2;
		/// <summary>
		/// Has the same value as SCHEDULENODE, so schedule nodes show the same icon whether or not
		/// they are selected.
		/// </summary>
		const int SCHEDULENODEOPEN = 2;


		/// <summary>
		/// oriList items must each have a second subitem and an int Tag, because PopulateFileList
		/// reads both.
		/// </summary>
		public frmCrossCheckFile(ListView oriList, int fileID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			//Load schedule tree
			LoadNodeRows(0);

			//populate the list view
			PopulateFileList(oriList);

			sourceFileID = fileID;
		}


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Root", 4, 4);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCrossCheckFile));
            System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.OkBtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ScheduleTree = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
            this.label1 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.crossCheckList = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(488, 398);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(72, 24);
            this.CancelBtn.TabIndex = 4;
            this.CancelBtn.Text = "Cancel";
            // 
            // OkBtn
            // 
            this.OkBtn.Location = new System.Drawing.Point(566, 398);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(72, 24);
            this.OkBtn.TabIndex = 3;
            this.OkBtn.Text = "Ok";
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ScheduleTree);
            this.groupBox1.Location = new System.Drawing.Point(15, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(284, 351);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Files list";
            // 
            // ScheduleTree
            // 
            this.ScheduleTree.AllowDrop = true;
            this.ScheduleTree.ImageIndex = 0;
            this.ScheduleTree.ImageList = this.imageList1;
            this.ScheduleTree.LabelEdit = true;
            this.ScheduleTree.Location = new System.Drawing.Point(11, 18);
            this.ScheduleTree.Name = "ScheduleTree";
            treeNode1.ImageIndex = 4;
            treeNode1.Name = "";
            treeNode1.SelectedImageIndex = 4;
            treeNode1.Text = "Root";
            this.ScheduleTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.ScheduleTree.SelectedImageIndex = 0;
            this.ScheduleTree.Size = new System.Drawing.Size(262, 327);
            this.ScheduleTree.TabIndex = 2;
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
            // 
            // oleDbConnection1
            // 
            this.oleDbConnection1.ConnectionString = ((string)(configurationAppSettings.GetValue("oleDbConnection1.ConnectionString", typeof(string))));
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(219, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Select the files you would like to cross check";
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(311, 207);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(24, 22);
            this.button2.TabIndex = 23;
            this.button2.Text = "<";
            this.button2.Click += new System.EventHandler(this.DelFileBtn_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(311, 179);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 22);
            this.button1.TabIndex = 22;
            this.button1.Text = ">";
            this.button1.Click += new System.EventHandler(this.AddFileBtn_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.crossCheckList);
            this.groupBox2.Location = new System.Drawing.Point(344, 34);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(294, 351);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Files list";
            // 
            // crossCheckList
            // 
            this.crossCheckList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader3});
            this.crossCheckList.FullRowSelect = true;
            this.crossCheckList.GridLines = true;
            this.crossCheckList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.crossCheckList.Location = new System.Drawing.Point(12, 18);
            this.crossCheckList.Name = "crossCheckList";
            this.crossCheckList.Size = new System.Drawing.Size(272, 327);
            this.crossCheckList.TabIndex = 39;
            this.crossCheckList.UseCompatibleStateImageBehavior = false;
            this.crossCheckList.View = System.Windows.Forms.View.Details;
            this.crossCheckList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DelFileBtnKey_Click);

            this.columnHeader4.Text = "File Name";
            this.columnHeader4.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Date Created";
            this.columnHeader3.Width = 100;
            // 
            // frmCrossCheckFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 430);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCrossCheckFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select File to Cross Check";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Form load populate data
        /// </summary>
        private void PopulateFileList(ListView oriList)
        {
            // Builds a new ListViewItem for each source item, because one ListViewItem can't
            // belong to two ListViews at once.
            for(int i = 0; i < oriList.Items.Count; i ++)
            {
                ListViewItem lvItem = new ListViewItem(oriList.Items[i].Text);
                lvItem.SubItems.Add(oriList.Items[i].SubItems[1].Text);
                lvItem.Tag = oriList.Items[i].Tag;
                crossCheckList.Items.Add(lvItem);
            }
        }

		private void LoadNodeRows(int pid)
		{
			string groupName = "";
			string strConnString = oleDbConnection1.ConnectionString.ToString();
            // Column order is relied on below: 0 is the group ID, 1 is GroupName and 2 is Parent.
            string strOleDBSearch = "SELECT * FROM ScheduleGroup WHERE Parent = ? ORDER BY GroupName ASC";
            // Root sits at index 0, so the first top-level group lands at index 1 and j always
            // equals the current top-level node count.
            int j = 1;

			// Root's Tag of 0 makes AddSchedule treat it as the top level.
			ScheduleTree.Nodes[0].Tag = 0;

			OleDbConnection cnSchedule = new OleDbConnection(strConnString);
            OleDbCommand cmdSchedule = new OleDbCommand(strOleDBSearch, cnSchedule);
            cmdSchedule.Parameters.AddWithValue("@Parent", pid);
			cnSchedule.Open();
			OleDbDataReader drSchedule= cmdSchedule.ExecuteReader();
			while (drSchedule.Read()) 
			{
                int tid = drSchedule.GetInt32(0);
                int tparent = drSchedule.GetInt32(2);
                groupName = drSchedule.GetString(1);

				ScheduleTree.Nodes.Add(new TreeNode(groupName, GROUPNODE, GROUPNODE));
                TreeNode parenttnode = ScheduleTree.Nodes[j];
				parenttnode.Tag = tid;
                //recursive search
				LoadChildRows(parenttnode);
				j = j + 1;
				ScheduleTree.Tag = j;
			}
			// j carries on the top-level index count. For example, with two root groups j is 3, so
			// the first root-level schedule is read back from Nodes[3].
			AddSchedule(ScheduleTree.Nodes[0], j);

			drSchedule.Close();
			cnSchedule.Close();
		}

        /// <summary>
        /// Depth-first: each subgroup gets its whole subtree before the next sibling is read, and a
        /// group's own schedules are added after all its subgroups.
        /// </summary>
        private void LoadChildRows(TreeNode pnode)
        {
            int tid;
            string groupName = "";

            string strConnString = oleDbConnection1.ConnectionString.ToString();
            string strOleDBSearch = "SELECT * FROM ScheduleGroup WHERE Parent = ? ORDER BY GroupName ASC";

            OleDbConnection cnSchedule = new OleDbConnection(strConnString);
            OleDbCommand cmdSchedule = new OleDbCommand(strOleDBSearch, cnSchedule);
            cmdSchedule.Parameters.AddWithValue("@Parent", pnode.Tag);
            cnSchedule.Open();
            OleDbDataReader drSchedule = cmdSchedule.ExecuteReader();
            while (drSchedule.Read())
            {
                tid = drSchedule.GetInt32(0);
                int tparent = drSchedule.GetInt32(2);
                groupName = drSchedule.GetString(1);

                pnode.Nodes.Add(new TreeNode(groupName, GROUPNODE, GROUPNODE));
                TreeNode tnode = pnode.LastNode;
                tnode.Tag = tid;
                LoadChildRows(tnode);
            }
            // The index 0 is ignored here because pnode's Tag is a group ID read from the
            // database, so the code appends with LastNode.
            AddSchedule(pnode, 0);

            drSchedule.Close();
            cnSchedule.Close();
        }

        /// <summary>
        /// Returns DateTime.Now when no Schedules row matches. If more than one row matches, the
        /// last row read wins.
        /// </summary>
        private DateTime GetCreationDate(int sid)
        {
            DateTime creationDate = DateTime.Now;
            string strConnString = oleDbConnection1.ConnectionString.ToString();
            string strOleDBSearch = "SELECT DateCreated FROM Schedules WHERE ID = ?";
            OleDbConnection cnGetCreationDate = new OleDbConnection(strConnString);
            OleDbCommand cmdGetCreationDate = new OleDbCommand(strOleDBSearch, cnGetCreationDate);
            cmdGetCreationDate.Parameters.AddWithValue("@ID", sid);

            cnGetCreationDate.Open();
            OleDbDataReader drGetCreationDate = cmdGetCreationDate.ExecuteReader();
            while (drGetCreationDate.Read())
            {
                creationDate = drGetCreationDate.GetDateTime(0);
            }
            drGetCreationDate.Close();
            cnGetCreationDate.Close();
            return creationDate;
        }

		private void AddSchedule(TreeNode pnode, int i)
		{
            int tid;
            string scheduleName = "";
			// Compared as a string because Root's Tag is 0, while the other tags are IDs read from
			// the database.
			string pTag = pnode.Tag.ToString();
            string strConnString = oleDbConnection1.ConnectionString.ToString();
            // Column order is relied on below: 0 is the ID, 1 is ScheduleName and 2 is an int that
            // is read but not used.
            string strOleDBSearch = "SELECT * FROM Schedules WHERE ScheduleGroup = ? ORDER BY ScheduleName ASC";
             
            OleDbConnection cnSchedule = new OleDbConnection(strConnString);
            OleDbCommand cmdSchedule = new OleDbCommand(strOleDBSearch, cnSchedule);
            cmdSchedule.Parameters.AddWithValue("@ScheduleGroup", pnode.Tag);
            cnSchedule.Open();
            OleDbDataReader drSchedule = cmdSchedule.ExecuteReader();
            while (drSchedule.Read())
            {
                tid = drSchedule.GetInt32(0);
                scheduleName = drSchedule.GetString(1);
                int nodeLocked = drSchedule.GetInt32(2);
   
               if (pTag.Equals("0"))
				{
                    // Nodes.Add appends, so Nodes[i] is the new node only while i equals the count
                    // of top-level nodes before the add, which the caller's j keeps true.
                    ScheduleTree.Nodes.Add(new TreeNode(scheduleName, SCHEDULENODE, SCHEDULENODEOPEN));
                    TreeNode tnode = ScheduleTree.Nodes[i];
                    tnode.Tag = tid;
                    // Moves on so the next root-level schedule is read back from the next index.
                    i = i + 1;
				}
				else
				{
                    pnode.Nodes.Add(new TreeNode(scheduleName, SCHEDULENODE, SCHEDULENODEOPEN));
                    TreeNode tnode = pnode.LastNode;
                    tnode.Tag = tid;
				}
            }

            drSchedule.Close();
            cnSchedule.Close();
		}

        /// <summary>
        /// To check whether the source file is already added into the cross check list or not.
        /// Return true if successfully checked.
        /// Return false if duplicated
        /// </summary>
        /// <param name="scheduleID"></param>
        /// <returns></returns>
        private bool CheckCrossCheckList(int scheduleID)
        {
            for (int i = 0; i < crossCheckList.Items.Count; i++)
            {
                // Every item's Tag must be a boxed int, or this cast throws.
                int tempInt = ((int)crossCheckList.Items[i].Tag);
                if (tempInt == scheduleID)
                {
                    // Returning false means a duplicate, so the caller shows an error instead of
                    // adding the item.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Add button to add schedule to the cross-check list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddFileBtn_Click(object sender, EventArgs e)
        {
            //To validate the file is already in the list or not
            if (ScheduleTree.SelectedNode != null)
            {
                // Only schedule nodes pass this check. Selecting a group or Root does nothing and
                // shows no message.
                if (ScheduleTree.SelectedNode.ImageIndex == SCHEDULENODE)
                {
                    // Cross-checking a schedule against itself is rejected here, before the
                    // duplicate test.
                    if ((int)ScheduleTree.SelectedNode.Tag != sourceFileID)
                    {
                        if (CheckCrossCheckList((int)ScheduleTree.SelectedNode.Tag))
                        {
                            ListViewItem lvItem = new ListViewItem(ScheduleTree.SelectedNode.Text);
                            // Makes its own database round trip, since the tree nodes store only
                            // the ID.
                            DateTime creationDate = GetCreationDate((int)ScheduleTree.SelectedNode.Tag);
                            lvItem.SubItems.Add(creationDate.ToShortDateString());
                            lvItem.Tag = ScheduleTree.SelectedNode.Tag;
                            crossCheckList.Items.Add(lvItem);
                            //set focus back to the tree view
                            ScheduleTree.Focus();
                        }
                        else
                        {
                            MessageBox.Show("The selected file already added to the file list. Please select another file.",
                                                "Select File",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            //set focus back to the tree view
                            ScheduleTree.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("You cannot add the source file to the cross check list.",
                                                "Select File",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        //set focus back to the tree view
                        ScheduleTree.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Remove the schedules from the cross check list
        /// </summary>
        private void removeListViewItem()
        {
            //Retrieve the list view item inde
            int retrieveIndex = 0;
            int totalItem = crossCheckList.Items.Count;
            // A placeholder outside any ListView has an Index of -1, so with nothing selected the
            // removal below is skipped.
            ListViewItem tmpActItem = new ListViewItem("");
            for (; retrieveIndex < totalItem; retrieveIndex++)
            {
                if (crossCheckList.Items[retrieveIndex].Selected == true)
                {
                    tmpActItem = crossCheckList.Items[retrieveIndex];
                    // Only the first selected item is removed, even when several rows are
                    // selected.
                    break;
                }
            }

            //Remove item
            if (tmpActItem.Index != -1)
            {
                // The index is saved before Remove, because a removed item's Index becomes -1.
                retrieveIndex = tmpActItem.Index;
                tmpActItem.Remove();
                if (crossCheckList.Items.Count > 0)
                {
                    if (retrieveIndex < crossCheckList.Items.Count)
                    {
                        //Set selected item at the same index
                        crossCheckList.Items[retrieveIndex].Selected = true;
                    }
                    else
                    {
                        // The removed row was the last one, so the row above it is selected. For
                        // example, removing index 2 from three rows leaves two rows, and index 1
                        // gets selected.
                        crossCheckList.Items[retrieveIndex - 1].Selected = true;
                    }
                    //Set focus on ListView
                    crossCheckList.Focus();
                }
                else
                {
                    //focus set to tree view.
                    ScheduleTree.Focus();
                }
            }
        }

        /// <summary>
        /// Wired to the &lt; button.
        /// </summary>
        private void DelFileBtn_Click(object sender, EventArgs e)
        {
            removeListViewItem();
        }

        /// <summary>
        /// Remove the selected file when the user presses the "Delete" key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelFileBtnKey_Click(object sender, KeyEventArgs e)
        {
            // The Delete key on the list does the same as the < button.
            if (e.KeyCode.Equals(Keys.Delete))
            {
                removeListViewItem();
            }
        }

        /// <summary>
        /// Cancel needs no handler, because its DialogResult of Cancel closes the form without
        /// setting fileListView.
        /// </summary>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            // The caller should read fileListView after the dialog returns OK. Disposing the form
            // also disposes this ListView, so its items need to be read before that.
            fileListView = crossCheckList;
            DialogResult = DialogResult.OK;
            this.Close();
        }
	}
}
