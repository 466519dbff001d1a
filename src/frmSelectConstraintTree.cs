/*
 * The dialog builds a checkable tree in one of two ways. The constraint tree can be drawn through
 * BuildGroupTree, which also hands back mergeSection's node. Otherwise the section linked list is
 * laid flat under the designer's single root node. The constructor selects that node and scrolls
 * to it. On Merge, collectChecked walks the whole tree depth first and gathers the checked section
 * nodes, found by image index, into selectedSection. An empty result keeps the dialog open with a
 * warning.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
	/// <summary>
	/// Picks the sections to merge into mergeSection's slot. Opened from the constraint tree
	/// (showTree true) it shows the constraint tree with mergeSection selected; opened from the
	/// section list it shows every section of the list in the list's order. OK puts the clsSection
	/// of each checked section node, mergeSection itself left out, in selectedSection.
	/// </summary>
	public class frmSelectConstraintTree : System.Windows.Forms.Form
	{
		/// <summary>
		/// Image index that marks a node as a section; collectChecked relies on it, so the flat
		/// list branch must give its nodes this same index.
		/// </summary>
		private const int SECTIONIMAGE = 3;

		public ArrayList selectedSection = new ArrayList();

		private clsSection mergeSection;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TreeView SectionTree;
		private System.Windows.Forms.Button OkBtn;
		private System.Windows.Forms.Button CancelBtn;

		public frmSelectConstraintTree(clsGroupTree groupTree, clsSection aSection, clsSectionList sectionList, bool showTree)
		{
			InitializeComponent();

			mergeSection = aSection;
			this.label1.Text = "Check the sections to merge with " + mergeSection.showSectionWithLecturer() + ".";

			TreeNode mergeNode = null;
			if (showTree)
			{
				// BuildGroupTree fills SectionTree and sets mergeNode by ref; if it stays null, no
				// node is selected below.
				groupTree.BuildGroupTree(SectionTree, mergeSection, ref mergeNode);
			}
			else
			{
				for (clsSection s = sectionList.FirstNode(); s != null; s = s.nextNode)
				{
					TreeNode aNode = new TreeNode(s.showSectionWithLecturer(), SECTIONIMAGE, SECTIONIMAGE);
					aNode.Tag = s;
					// Nodes[0] is the "Root" node added in InitializeComponent, so this loop
					// depends on that call having run first.
					SectionTree.Nodes[0].Nodes.Add(aNode);
					if (s == mergeSection)
					{
						mergeNode = aNode;
					}
				}
				SectionTree.Nodes[0].Expand();
			}

			if (mergeNode != null)
			{
				SectionTree.SelectedNode = mergeNode;
				mergeNode.EnsureVisible();
			}
		}

		/// <summary>
		/// Section nodes of the constraint tree carry a clsSectionInGroup, those of the list a
		/// clsSection.
		/// </summary>
		private void collectChecked(TreeNodeCollection nodes)
		{
			// The children of every node are visited whether or not the node itself is checked, so
			// checking a parent alone adds none of the sections under it.
			for (int i = 0; i < nodes.Count; i++)
			{
				TreeNode aNode = nodes[i];
				if (aNode.Checked && aNode.ImageIndex == SECTIONIMAGE)
				{
					clsSection s;
					if (aNode.Tag is clsSectionInGroup)
					{
						s = ((clsSectionInGroup)aNode.Tag).theSection;
					}
					else
					{
						s = (clsSection)aNode.Tag;
					}

					if (s != mergeSection)
					{
						selectedSection.Add(s);
					}
				}
				collectChecked(aNode.Nodes);
			}
		}

		private void OkBtn_Click(object sender, System.EventArgs e)
		{
			// Starting empty makes the result reflect only the check marks present at this click.
			selectedSection.Clear();
			collectChecked(SectionTree.Nodes);

			// The count is taken after mergeSection is left out, so checking only mergeSection
			// still brings the warning.
			if (selectedSection.Count == 0)
			{
				MessageBox.Show("Please check at least one section to merge.", "Manual Merge Section", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			DialogResult = DialogResult.OK;
			this.Close();
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.Windows.Forms.TreeNode rootNode = new System.Windows.Forms.TreeNode("Root", 0, 0);
			this.label1 = new System.Windows.Forms.Label();
			this.SectionTree = new System.Windows.Forms.TreeView();
			this.OkBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(400, 30);
			this.label1.TabIndex = 0;
			// 
			// SectionTree
			// 
			this.SectionTree.CheckBoxes = true;
			this.SectionTree.HideSelection = false;
			this.SectionTree.Location = new System.Drawing.Point(12, 42);
			this.SectionTree.Name = "SectionTree";
			this.SectionTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {rootNode});
			this.SectionTree.Size = new System.Drawing.Size(400, 340);
			this.SectionTree.TabIndex = 1;
			// 
			// OkBtn
			// 
			this.OkBtn.Location = new System.Drawing.Point(262, 392);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(72, 24);
			this.OkBtn.TabIndex = 2;
			this.OkBtn.Text = "Merge";
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(340, 392);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(72, 24);
			this.CancelBtn.TabIndex = 3;
			this.CancelBtn.Text = "Cancel";
			// 
			// frmSelectConstraintTree
			// 
			this.AcceptButton = this.OkBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(424, 426);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.SectionTree);
			this.Controls.Add(this.OkBtn);
			this.Controls.Add(this.CancelBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelectConstraintTree";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Manual Merge Section";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
