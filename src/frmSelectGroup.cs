/*
 * A sorted drop-down is filled with the no-group entry and the names from courseGroupList, and OK
 * returns the shown text in selectedGroup. New Group asks for a name through frmInputBox and
 * rejects one already in the drop-down. The name then goes through
 * frmPrintFooterDesign.ProcessAGroup before addGroupOnTheFly changes the caller's list and tree
 * node directly. The new group therefore stays even if the dialog is then cancelled, and
 * toMakeDirty records that.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
	/// <summary>
	/// Picks the course group a section or constraint box moves to. selectedGroup is the chosen
	/// group's name, or "- None -" for no group (it matches no group name). New Group adds a
	/// course group to the list (kept sorted by name) and a node under the course group tree's
	/// root, as frmCourseManagement does; toMakeDirty then tells the caller the groups changed.
	/// </summary>
	public class frmSelectGroup : System.Windows.Forms.Form
	{
		public string selectedGroup = "";
		/// <summary>
		/// Set only by addGroupOnTheFly; stays false when no group was added.
		/// </summary>
		public bool toMakeDirty;

		/// <summary>
		/// The caller's own list, changed in place by addGroupOnTheFly.
		/// </summary>
		private ArrayList courseGroupList;
		/// <summary>
		/// New group nodes are added as children of this node.
		/// </summary>
		private TreeNode theGroupTreeNode;
		private string noGroup = "- None -";

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox GroupCombo;
		private System.Windows.Forms.Button NewGroupBtn;
		private System.Windows.Forms.Button OkBtn;
		private System.Windows.Forms.Button CancelBtn;

		public frmSelectGroup(ArrayList cgList, TreeNode aTNode)
		{
			InitializeComponent();

			courseGroupList = cgList;
			theGroupTreeNode = aTNode;

			GroupCombo.Items.Add(noGroup);
			for (int i = 0; i < courseGroupList.Count; i++)
			{
				clsCourseGroup aNode = (clsCourseGroup)courseGroupList[i];
				GroupCombo.Items.Add(aNode.Name);
			}
			// The combo is Sorted, so index 0 is the first entry in sorted order, not necessarily
			// the first one added.
			GroupCombo.SelectedIndex = 0;
		}

		private void OkBtn_Click(object sender, System.EventArgs e)
		{
			// DropDownList style plus the preselected index keep SelectedItem non-null here.
			this.selectedGroup = GroupCombo.SelectedItem.ToString();
			DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// The name must be new, and free of the characters the timetable file cannot hold.
		/// </summary>
		private void NewGroupBtn_Click(object sender, System.EventArgs e)
		{
			frmInputBox inputboxForm = new frmInputBox("Enter the name of the group", "",
				"Create New Group", true, false, "");
			inputboxForm.ShowDialog();

			if (inputboxForm.DialogResult == DialogResult.OK)
			{
				string groupName = inputboxForm.inputResult;
				// Contains compares exact strings, so names that differ only in case pass; a name
				// equal to "- None -" is also refused here.
				if (GroupCombo.Items.Contains(groupName))
				{
					MessageBox.Show("Group name already exist. Please choose a different name.", "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// A name that ProcessAGroup refuses is not added, and nothing more is done here.
				if (frmPrintFooterDesign.ProcessAGroup(groupName, "Group name") == true)
				{
					addGroupOnTheFly(groupName);
				}
			}
		}

		private void addGroupOnTheFly(string groupName)
		{
			// Image index 13 is the course group image of the timetable's course group tree.
			TreeNode subNode = new TreeNode(groupName, 13, 13);
			clsCourseGroup group = new clsCourseGroup(groupName);
			subNode.Tag = group;
			group.theTreeNode = subNode;

			// Finds the first group whose name sorts after the new one. For example, "B" into
			// ["A","C"] stops at i = 1, giving ["A","B","C"]. With no larger name, i ends at Count
			// and the group is appended.
			int i = 0;
			for (; i < courseGroupList.Count; i++)
			{
				clsCourseGroup node = (clsCourseGroup)courseGroupList[i];
				if (group.Name.CompareTo(node.Name) < 0)
				{
					break;
				}
			}
			courseGroupList.Insert(i, group);

			theGroupTreeNode.Nodes.Add(subNode);
			theGroupTreeNode.Expand();

			GroupCombo.Items.Add(groupName);
			// Selecting the new name makes OK return it without a further pick.
			GroupCombo.SelectedItem = groupName;

			toMakeDirty = true;
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.GroupCombo = new System.Windows.Forms.ComboBox();
			this.NewGroupBtn = new System.Windows.Forms.Button();
			this.OkBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Course Group";
			// 
			// GroupCombo
			// 
			this.GroupCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.GroupCombo.Location = new System.Drawing.Point(96, 12);
			this.GroupCombo.Name = "GroupCombo";
			this.GroupCombo.Size = new System.Drawing.Size(200, 21);
			this.GroupCombo.Sorted = true;
			this.GroupCombo.TabIndex = 1;
			// 
			// NewGroupBtn
			// 
			this.NewGroupBtn.Location = new System.Drawing.Point(302, 11);
			this.NewGroupBtn.Name = "NewGroupBtn";
			this.NewGroupBtn.Size = new System.Drawing.Size(80, 23);
			this.NewGroupBtn.TabIndex = 2;
			this.NewGroupBtn.Text = "New Group";
			this.NewGroupBtn.Click += new System.EventHandler(this.NewGroupBtn_Click);
			// 
			// OkBtn
			// 
			this.OkBtn.Location = new System.Drawing.Point(232, 48);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(72, 24);
			this.OkBtn.TabIndex = 3;
			this.OkBtn.Text = "OK";
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(310, 48);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(72, 24);
			this.CancelBtn.TabIndex = 4;
			this.CancelBtn.Text = "Cancel";
			// 
			// frmSelectGroup
			// 
			this.AcceptButton = this.OkBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(394, 82);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.GroupCombo);
			this.Controls.Add(this.NewGroupBtn);
			this.Controls.Add(this.OkBtn);
			this.Controls.Add(this.CancelBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelectGroup";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Change Section Grouping";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
