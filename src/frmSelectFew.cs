/*
 * Subclass constructors call AddItem once per key; InitializeComponent has already run in this
 * base constructor, so both list boxes exist by then. The four arrow buttons move keys between two
 * sorted, multi-select list boxes through MoveItems. OK copies both boxes into the protected
 * ArrayLists, which the subclasses expose by reference, so the results stay readable after the
 * dialog closes. Cancel closes without touching them, so they stay empty.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
	/// <summary>
	/// Shared by frmSelectRoom, frmSelectFewLecturer and frmSelectFewGroup: items are moved
	/// between a Shown list and a Hidden (selected) list by their key. OK fills selectedItems
	/// with the keys of the Hidden list and unselectedItems with those of the Shown list; the
	/// subclasses hand these two lists out under their own names.
	/// </summary>
	public class frmSelectFew : System.Windows.Forms.Form
	{
		/// <summary>
		/// Filled only by OkBtn_Click. Subclasses hold references to these same objects, so the
		/// lists are cleared and refilled in place and never replaced.
		/// </summary>
		protected ArrayList selectedItems = new ArrayList();
		protected ArrayList unselectedItems = new ArrayList();

		private System.Windows.Forms.Label ShownLbl;
		private System.Windows.Forms.Label HiddenLbl;
		private System.Windows.Forms.ListBox ShownList;
		private System.Windows.Forms.ListBox HiddenList;
		private System.Windows.Forms.Button MoveRightBtn;
		private System.Windows.Forms.Button MoveAllRightBtn;
		private System.Windows.Forms.Button MoveLeftBtn;
		private System.Windows.Forms.Button MoveAllLeftBtn;
		private System.Windows.Forms.Button OkBtn;
		private System.Windows.Forms.Button CancelBtn;

		public frmSelectFew()
		{
			InitializeComponent();
		}

		/// <summary>
		/// A selected (hidden) item starts in the Hidden list, any other in the Shown list.
		/// </summary>
		protected void AddItem(string aKey, bool isSelected)
		{
			if (isSelected)
			{
				HiddenList.Items.Add(aKey);
			}
			else
			{
				ShownList.Items.Add(aKey);
			}
		}

		/// <summary>
		/// Moves the highlighted rows of one list, or all of its rows, to the other list.
		/// </summary>
		private void MoveItems(ListBox fromList, ListBox toList, bool moveAll)
		{
			// The rows are copied out first, because removing from fromList while reading its
			// Items or SelectedItems would change the collection being read.
			ArrayList toMove = new ArrayList();
			if (moveAll)
			{
				toMove.AddRange(fromList.Items);
			}
			else
			{
				toMove.AddRange(fromList.SelectedItems);
			}

			for (int i = 0; i < toMove.Count; i++)
			{
				fromList.Items.Remove(toMove[i]);
				// Both boxes are Sorted, so a moved key lands in alphabetical place rather than at
				// the end.
				toList.Items.Add(toMove[i]);
			}
		}

		private void MoveRightBtn_Click(object sender, System.EventArgs e)
		{
			MoveItems(ShownList, HiddenList, false);
		}

		private void MoveAllRightBtn_Click(object sender, System.EventArgs e)
		{
			MoveItems(ShownList, HiddenList, true);
		}

		private void MoveLeftBtn_Click(object sender, System.EventArgs e)
		{
			MoveItems(HiddenList, ShownList, false);
		}

		private void MoveAllLeftBtn_Click(object sender, System.EventArgs e)
		{
			MoveItems(HiddenList, ShownList, true);
		}

		private void OkBtn_Click(object sender, System.EventArgs e)
		{
			// Both lists are rebuilt from the boxes' current contents, so keys moved back and
			// forth end up only where they finally sit.
			selectedItems.Clear();
			selectedItems.AddRange(HiddenList.Items);
			unselectedItems.Clear();
			unselectedItems.AddRange(ShownList.Items);

			DialogResult = DialogResult.OK;
			this.Close();
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.ShownLbl = new System.Windows.Forms.Label();
			this.HiddenLbl = new System.Windows.Forms.Label();
			this.ShownList = new System.Windows.Forms.ListBox();
			this.HiddenList = new System.Windows.Forms.ListBox();
			this.MoveRightBtn = new System.Windows.Forms.Button();
			this.MoveAllRightBtn = new System.Windows.Forms.Button();
			this.MoveLeftBtn = new System.Windows.Forms.Button();
			this.MoveAllLeftBtn = new System.Windows.Forms.Button();
			this.OkBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ShownLbl
			// 
			this.ShownLbl.Location = new System.Drawing.Point(12, 9);
			this.ShownLbl.Name = "ShownLbl";
			this.ShownLbl.Size = new System.Drawing.Size(180, 16);
			this.ShownLbl.TabIndex = 0;
			this.ShownLbl.Text = "Shown";
			// 
			// HiddenLbl
			// 
			this.HiddenLbl.Location = new System.Drawing.Point(244, 9);
			this.HiddenLbl.Name = "HiddenLbl";
			this.HiddenLbl.Size = new System.Drawing.Size(180, 16);
			this.HiddenLbl.TabIndex = 1;
			this.HiddenLbl.Text = "Hidden";
			// 
			// ShownList
			// 
			this.ShownList.Location = new System.Drawing.Point(12, 28);
			this.ShownList.Name = "ShownList";
			this.ShownList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.ShownList.Size = new System.Drawing.Size(190, 264);
			this.ShownList.Sorted = true;
			this.ShownList.TabIndex = 2;
			// 
			// HiddenList
			// 
			this.HiddenList.Location = new System.Drawing.Point(244, 28);
			this.HiddenList.Name = "HiddenList";
			this.HiddenList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.HiddenList.Size = new System.Drawing.Size(190, 264);
			this.HiddenList.Sorted = true;
			this.HiddenList.TabIndex = 7;
			// 
			// MoveRightBtn
			// 
			this.MoveRightBtn.Location = new System.Drawing.Point(210, 100);
			this.MoveRightBtn.Name = "MoveRightBtn";
			this.MoveRightBtn.Size = new System.Drawing.Size(26, 22);
			this.MoveRightBtn.TabIndex = 3;
			this.MoveRightBtn.Text = ">";
			this.MoveRightBtn.Click += new System.EventHandler(this.MoveRightBtn_Click);
			// 
			// MoveAllRightBtn
			// 
			this.MoveAllRightBtn.Location = new System.Drawing.Point(210, 128);
			this.MoveAllRightBtn.Name = "MoveAllRightBtn";
			this.MoveAllRightBtn.Size = new System.Drawing.Size(26, 22);
			this.MoveAllRightBtn.TabIndex = 4;
			this.MoveAllRightBtn.Text = ">>";
			this.MoveAllRightBtn.Click += new System.EventHandler(this.MoveAllRightBtn_Click);
			// 
			// MoveLeftBtn
			// 
			this.MoveLeftBtn.Location = new System.Drawing.Point(210, 168);
			this.MoveLeftBtn.Name = "MoveLeftBtn";
			this.MoveLeftBtn.Size = new System.Drawing.Size(26, 22);
			this.MoveLeftBtn.TabIndex = 5;
			this.MoveLeftBtn.Text = "<";
			this.MoveLeftBtn.Click += new System.EventHandler(this.MoveLeftBtn_Click);
			// 
			// MoveAllLeftBtn
			// 
			this.MoveAllLeftBtn.Location = new System.Drawing.Point(210, 196);
			this.MoveAllLeftBtn.Name = "MoveAllLeftBtn";
			this.MoveAllLeftBtn.Size = new System.Drawing.Size(26, 22);
			this.MoveAllLeftBtn.TabIndex = 6;
			this.MoveAllLeftBtn.Text = "<<";
			this.MoveAllLeftBtn.Click += new System.EventHandler(this.MoveAllLeftBtn_Click);
			// 
			// OkBtn
			// 
			this.OkBtn.Location = new System.Drawing.Point(284, 304);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(72, 24);
			this.OkBtn.TabIndex = 8;
			this.OkBtn.Text = "OK";
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(362, 304);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(72, 24);
			this.CancelBtn.TabIndex = 9;
			this.CancelBtn.Text = "Cancel";
			// 
			// frmSelectFew
			// 
			this.AcceptButton = this.OkBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(446, 338);
			this.Controls.Add(this.ShownLbl);
			this.Controls.Add(this.HiddenLbl);
			this.Controls.Add(this.ShownList);
			this.Controls.Add(this.HiddenList);
			this.Controls.Add(this.MoveRightBtn);
			this.Controls.Add(this.MoveAllRightBtn);
			this.Controls.Add(this.MoveLeftBtn);
			this.Controls.Add(this.MoveAllLeftBtn);
			this.Controls.Add(this.OkBtn);
			this.Controls.Add(this.CancelBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelectFew";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
