/*
 * The constructor takes the slot and the texts for the window, labels and both buttons. It fills a
 * single-select details list with one row per section of the slot, in GetCourse order, each tagged
 * with its clsSection, and preselects the first row. OK, Enter or a double-click store the
 * selected row's tag in theSection. The second button closes with OK and a null theSection, while
 * Cancel and Escape close with Cancel. DialogResult thus tells a choice from a cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
	/// <summary>
	/// Picks one section of a slot that holds several. OK sets theSection to the chosen row. The
	/// second button, shown only when its text is not empty (for example "Remove All"), also
	/// closes with OK but leaves theSection null, meaning every section of the slot.
	/// </summary>
	public class frmSelectCourse : System.Windows.Forms.Form
	{
		public clsSection theSection = null;

		private System.Windows.Forms.Label HeadingLbl;
		private System.Windows.Forms.Label PromptLbl;
		private System.Windows.Forms.ListView SectionList;
		private System.Windows.Forms.ColumnHeader colCode;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colSection;
		private System.Windows.Forms.ColumnHeader colLecturer;
		private System.Windows.Forms.Button OkBtn;
		private System.Windows.Forms.Button AllBtn;
		private System.Windows.Forms.Button CancelBtn;

		public frmSelectCourse(clsSlot aSlot, string title, string heading, string prompt, string okText, string allText)
		{
			InitializeComponent();

			this.Text = title;
			this.HeadingLbl.Text = heading;
			this.PromptLbl.Text = prompt;
			this.OkBtn.Text = okText;
			this.AllBtn.Text = allText;
			// An empty allText hides the second button; allText must not be null, since Equals is
			// called on it.
			this.AllBtn.Visible = !allText.Equals("");

			for (int i = 0; i < aSlot.TotalCourse(); i++)
			{
				clsSection aSection = aSlot.GetCourse(i);
				ListViewItem newItem = new ListViewItem(aSection.CourseCode);
				newItem.SubItems.Add(aSection.CourseName);
				newItem.SubItems.Add(aSection.sectionName);
				newItem.SubItems.Add(aSection.GetLecturerName());
				newItem.Tag = aSection;
				SectionList.Items.Add(newItem);
			}

			if (SectionList.Items.Count > 0)
			{
				// Preselecting row 0 lets Enter choose at once; with an empty slot nothing is
				// selected and OK shows the warning instead.
				SectionList.Items[0].Selected = true;
			}
		}

		private void OkBtn_Click(object sender, System.EventArgs e)
		{
			ListViewItem selectedItem = null;
			// MultiSelect is off, so at most one row can be selected and the loop stops at it.
			for (int i = 0; i < SectionList.Items.Count; i++)
			{
				if (SectionList.Items[i].Selected)
				{
					selectedItem = SectionList.Items[i];
					break;
				}
			}

			if (selectedItem == null)
			{
				MessageBox.Show("Please select a section.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			this.theSection = (clsSection)selectedItem.Tag;
			DialogResult = DialogResult.OK;
			this.Close();
		}

		private void AllBtn_Click(object sender, System.EventArgs e)
		{
			this.theSection = null;
			DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Routing the double-click through OkBtn_Click gives it the same no-selection check.
		/// </summary>
		private void SectionList_DoubleClick(object sender, System.EventArgs e)
		{
			OkBtn_Click(sender, e);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.HeadingLbl = new System.Windows.Forms.Label();
			this.PromptLbl = new System.Windows.Forms.Label();
			this.SectionList = new System.Windows.Forms.ListView();
			this.colCode = new System.Windows.Forms.ColumnHeader();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colSection = new System.Windows.Forms.ColumnHeader();
			this.colLecturer = new System.Windows.Forms.ColumnHeader();
			this.OkBtn = new System.Windows.Forms.Button();
			this.AllBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// HeadingLbl
			// 
			this.HeadingLbl.Location = new System.Drawing.Point(12, 9);
			this.HeadingLbl.Name = "HeadingLbl";
			this.HeadingLbl.Size = new System.Drawing.Size(460, 16);
			this.HeadingLbl.TabIndex = 0;
			// 
			// PromptLbl
			// 
			this.PromptLbl.Location = new System.Drawing.Point(12, 28);
			this.PromptLbl.Name = "PromptLbl";
			this.PromptLbl.Size = new System.Drawing.Size(460, 16);
			this.PromptLbl.TabIndex = 1;
			// 
			// SectionList
			// 
			this.SectionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.colCode, this.colName, this.colSection, this.colLecturer});
			this.SectionList.FullRowSelect = true;
			this.SectionList.GridLines = true;
			this.SectionList.HideSelection = false;
			this.SectionList.Location = new System.Drawing.Point(12, 50);
			this.SectionList.MultiSelect = false;
			this.SectionList.Name = "SectionList";
			this.SectionList.Size = new System.Drawing.Size(460, 180);
			this.SectionList.TabIndex = 2;
			this.SectionList.View = System.Windows.Forms.View.Details;
			this.SectionList.DoubleClick += new System.EventHandler(this.SectionList_DoubleClick);
			this.colCode.Text = "Code";
			this.colCode.Width = 80;
			this.colName.Text = "Course Name";
			this.colName.Width = 170;
			this.colSection.Text = "Section";
			this.colSection.Width = 70;
			this.colLecturer.Text = "Lecturer";
			this.colLecturer.Width = 130;
			// 
			// OkBtn
			// 
			this.OkBtn.Location = new System.Drawing.Point(196, 240);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(88, 24);
			this.OkBtn.TabIndex = 3;
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			// 
			// AllBtn
			// 
			this.AllBtn.Location = new System.Drawing.Point(290, 240);
			this.AllBtn.Name = "AllBtn";
			this.AllBtn.Size = new System.Drawing.Size(88, 24);
			this.AllBtn.TabIndex = 4;
			this.AllBtn.Click += new System.EventHandler(this.AllBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(384, 240);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(88, 24);
			this.CancelBtn.TabIndex = 5;
			this.CancelBtn.Text = "Cancel";
			// 
			// frmSelectCourse
			// 
			this.AcceptButton = this.OkBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(484, 274);
			this.Controls.Add(this.HeadingLbl);
			this.Controls.Add(this.PromptLbl);
			this.Controls.Add(this.SectionList);
			this.Controls.Add(this.OkBtn);
			this.Controls.Add(this.AllBtn);
			this.Controls.Add(this.CancelBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelectCourse";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
