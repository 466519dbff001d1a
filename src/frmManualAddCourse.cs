/*
 * Lets the user pick which sections go into one slot. The constructor fills a read-only list of
 * the sections already in the slot, and an Unassign list of sections from the section list that
 * sit in no slot and are not excluded. The > and < buttons move one row at a time between the
 * Unassign and Assign lists, and each row carries its clsSection in Tag. Add copies the Assign
 * rows into the slot's tempCourseList, stores the span-break checkbox in spanBreak and closes with
 * DialogResult.OK, so the caller should read both only after an OK result.
 */
using System.Windows.Forms;

namespace Scheduler
{
    /// <summary>
    /// Summary description for frmManualAddCourse.
    /// </summary>
    public class frmManualAddCourse : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button AddBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label SlotID;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView UnassignList;
        private System.Windows.Forms.ColumnHeader UnassignCode;
        private System.Windows.Forms.ColumnHeader UnassignCourseName;
        private System.Windows.Forms.ColumnHeader UnassignSection;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Slot passed in by the caller; its tempCourseList is cleared and refilled when Add
        /// succeeds.
        /// </summary>
        private clsSlot theSlot;
        /// <summary>
        /// Section list, walked once in the constructor to find sections that have no slot.
        /// </summary>
        private clsSectionList theCList;
        private System.Windows.Forms.Button AddCourse;
        private System.Windows.Forms.Button RemoveCourse;
        private System.Windows.Forms.ListView AssignList;
        private System.Windows.Forms.ColumnHeader AssignCode;
        private System.Windows.Forms.ColumnHeader AssignCourseName;
        private System.Windows.Forms.ColumnHeader AssignSection;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ColumnHeader CurrentHead;
        private System.Windows.Forms.ColumnHeader CurrentCode;
        private System.Windows.Forms.ColumnHeader CurrentCourseName;
        private System.Windows.Forms.ColumnHeader CurrentSection;
        private System.Windows.Forms.ColumnHeader CurrentLecturer;
        private System.Windows.Forms.ListView CurrentList;
        private System.Windows.Forms.ColumnHeader UnassignLecturer;
        private System.Windows.Forms.ColumnHeader CurrentClassSize;
        private System.Windows.Forms.ColumnHeader CurrentClassType;
        private System.Windows.Forms.ColumnHeader CurrentDuration;
        private System.Windows.Forms.ColumnHeader UnassignClassType;
        private System.Windows.Forms.ColumnHeader AssignLecturer;
        private System.Windows.Forms.ColumnHeader AssignClassType;
        private System.Windows.Forms.ColumnHeader UnassignDuration;
        private System.Windows.Forms.ColumnHeader AssignDuration;
        private System.Windows.Forms.CheckBox spanBreakChk;

        /// <summary>
        /// Copy of the checkbox state, set only on a successful Add; otherwise it keeps the default
        /// false.
        /// </summary>
        public bool spanBreak;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public frmManualAddCourse(clsSlot aSlot,clsSectionList aList)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            theSlot = aSlot;
            theCList = aList;
            SlotID.Text = theSlot.slotID.ToString();
            ListViewItem newItem, uItem;

            // load current courses
            int i = 0;
            clsSection aSection;
            int No=1;
            // Reads the slot's sections by index from 0 to TotalCourse() - 1.
            for(i=0;i<theSlot.TotalCourse();i++)
            {
                aSection = theSlot.GetCourse(i);
                // No is a 1-based row counter for the first column; the other seven subitems match
                // the remaining columns of CurrentList.
                newItem = new ListViewItem(No.ToString(),0);
                newItem.SubItems.Add(aSection.CourseCode);
                newItem.SubItems.Add(aSection.CourseName);
                newItem.SubItems.Add(aSection.sectionName);
                // When a section has no lecturer, an empty cell keeps the later values in their
                // right columns.
                if(aSection.theLecturer!=null)
                    newItem.SubItems.Add(aSection.theLecturer.getLecturerName());
                else
                    newItem.SubItems.Add("");
                newItem.SubItems.Add(aSection.sectionSize.ToString());
                newItem.SubItems.Add(aSection.classType);
                newItem.SubItems.Add(aSection.getDurationDisplayText(aSection.sectionDuration));
                newItem.Tag = aSection;
                CurrentList.Items.AddRange(new ListViewItem[] {newItem});
                No++;
            }

            // load un-assigned courses
            aSection = theCList.FirstNode();
            while(aSection!=null)
            {
                // Only sections with no slot entries that are not excluded can be offered.
                if(aSection.theSlot.Count==0 && aSection.ExcludeSection==false)
                {
                    // Six values (code, name, section, lecturer, class type, duration) in the same
                    // order as the Assign columns, so the move buttons can copy indices 0 to 5
                    // directly.
                    uItem = new ListViewItem(aSection.CourseCode,0);
                    uItem.SubItems.Add(aSection.CourseName); 
                    uItem.SubItems.Add(aSection.sectionName);
                    uItem.SubItems.Add(aSection.GetLecturerName());
                    uItem.SubItems.Add(aSection.classType);
                    uItem.SubItems.Add(aSection.getDurationDisplayText(aSection.sectionDuration));
                    uItem.Tag = aSection;
                    UnassignList.Items.AddRange( new ListViewItem[] {uItem});
                }
                // The loop stops when nextNode is null, at the end of the section list.
                aSection=aSection.nextNode;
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AddBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SlotID = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.UnassignList = new System.Windows.Forms.ListView();
            this.UnassignCode = new System.Windows.Forms.ColumnHeader();
            this.UnassignCourseName = new System.Windows.Forms.ColumnHeader();
            this.UnassignSection = new System.Windows.Forms.ColumnHeader();
            this.UnassignLecturer = new System.Windows.Forms.ColumnHeader();
            this.UnassignClassType = new System.Windows.Forms.ColumnHeader();
            this.UnassignDuration = new System.Windows.Forms.ColumnHeader();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.AssignList = new System.Windows.Forms.ListView();
            this.AssignCode = new System.Windows.Forms.ColumnHeader();
            this.AssignCourseName = new System.Windows.Forms.ColumnHeader();
            this.AssignSection = new System.Windows.Forms.ColumnHeader();
            this.AssignLecturer = new System.Windows.Forms.ColumnHeader();
            this.AssignClassType = new System.Windows.Forms.ColumnHeader();
            this.AssignDuration = new System.Windows.Forms.ColumnHeader();
            this.AddCourse = new System.Windows.Forms.Button();
            this.RemoveCourse = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.CurrentList = new System.Windows.Forms.ListView();
            this.CurrentHead = new System.Windows.Forms.ColumnHeader();
            this.CurrentCode = new System.Windows.Forms.ColumnHeader();
            this.CurrentCourseName = new System.Windows.Forms.ColumnHeader();
            this.CurrentSection = new System.Windows.Forms.ColumnHeader();
            this.CurrentLecturer = new System.Windows.Forms.ColumnHeader();
            this.CurrentClassSize = new System.Windows.Forms.ColumnHeader();
            this.CurrentClassType = new System.Windows.Forms.ColumnHeader();
            this.CurrentDuration = new System.Windows.Forms.ColumnHeader();
            this.spanBreakChk = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // AddBtn
            // 
            this.AddBtn.Location = new System.Drawing.Point(688, 418);
            this.AddBtn.Name = "AddBtn";
            this.AddBtn.Size = new System.Drawing.Size(64, 24);
            this.AddBtn.TabIndex = 0;
            this.AddBtn.Text = "Add";
            this.AddBtn.Click += new System.EventHandler(this.AddBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(616, 418);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(64, 24);
            this.CancelBtn.TabIndex = 1;
            this.CancelBtn.Text = "Cancel";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Slot ID:";
            // 
            // SlotID
            // 
            this.SlotID.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.SlotID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SlotID.Location = new System.Drawing.Point(72, 16);
            this.SlotID.Name = "SlotID";
            this.SlotID.Size = new System.Drawing.Size(96, 16);
            this.SlotID.TabIndex = 5;
            this.SlotID.Text = "label3";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.UnassignList);
            this.groupBox1.Location = new System.Drawing.Point(8, 190);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(358, 217);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Unassign Course(s)";
            // 
            // UnassignList
            // 
            this.UnassignList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]{this.UnassignCode, this.UnassignCourseName, this.UnassignSection, this.UnassignLecturer, this.UnassignClassType, this.UnassignDuration});
            this.UnassignList.FullRowSelect = true;
            this.UnassignList.GridLines = true;
            this.UnassignList.Location = new System.Drawing.Point(8, 16);
            this.UnassignList.MultiSelect = false;
            this.UnassignList.Name = "UnassignList";
            this.UnassignList.Size = new System.Drawing.Size(344, 192);
            this.UnassignList.TabIndex = 8;
            this.UnassignList.UseCompatibleStateImageBehavior = false;
            this.UnassignList.View = System.Windows.Forms.View.Details;
            // 
            // UnassignCode
            // 
            this.UnassignCode.Text = "Code";
            this.UnassignCode.Width = 65;
            // 
            // UnassignCourseName
            // 
            this.UnassignCourseName.Text = "Course Name";
            this.UnassignCourseName.Width = 90;
            // 
            // UnassignSection
            // 
            this.UnassignSection.Text = "Section";
            this.UnassignSection.Width = 55;
            // 
            // UnassignLecturer
            // 
            this.UnassignLecturer.Text = "Lecturer";
            this.UnassignLecturer.Width = 80;
            // 
            // UnassignClassType
            // 
            this.UnassignClassType.Text = "Class Type";
            this.UnassignClassType.Width = 70;
            // 
            // UnassignDuration
            // 
            this.UnassignDuration.Text = "Duration";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.spanBreakChk);
            this.groupBox2.Controls.Add(this.AssignList);
            this.groupBox2.Location = new System.Drawing.Point(402, 190);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(350, 217);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Assign to this Slot";
            // 
            // AssignList
            // 
            this.AssignList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]{this.AssignCode, this.AssignCourseName, this.AssignSection, this.AssignLecturer, this.AssignClassType, this.AssignDuration});
            this.AssignList.FullRowSelect = true;
            this.AssignList.GridLines = true;
            this.AssignList.Location = new System.Drawing.Point(8, 12);
            this.AssignList.MultiSelect = false;
            this.AssignList.Name = "AssignList";
            this.AssignList.Size = new System.Drawing.Size(334, 172);
            this.AssignList.TabIndex = 9;
            this.AssignList.UseCompatibleStateImageBehavior = false;
            this.AssignList.View = System.Windows.Forms.View.Details;
            // 
            // AssignCode
            // 
            this.AssignCode.Text = "Code";
            this.AssignCode.Width = 65;
            // 
            // AssignCourseName
            // 
            this.AssignCourseName.Text = "Course Name";
            this.AssignCourseName.Width = 90;
            // 
            // AssignSection
            // 
            this.AssignSection.Text = "Section";
            this.AssignSection.Width = 55;
            // 
            // AssignLecturer
            // 
            this.AssignLecturer.Text = "Lecturer";
            this.AssignLecturer.Width = 70;
            // 
            // AssignClassType
            // 
            this.AssignClassType.Text = "Class Type";
            this.AssignClassType.Width = 70;
            // 
            // AssignDuration
            // 
            this.AssignDuration.Text = "Duration";
            // 
            // AddCourse
            // 
            this.AddCourse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.AddCourse.Location = new System.Drawing.Point(372, 253);
            this.AddCourse.Name = "AddCourse";
            this.AddCourse.Size = new System.Drawing.Size(24, 24);
            this.AddCourse.TabIndex = 10;
            this.AddCourse.Text = ">";
            this.AddCourse.Click += new System.EventHandler(this.AddCourse_Click);
            // 
            // RemoveCourse
            // 
            this.RemoveCourse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.RemoveCourse.Location = new System.Drawing.Point(372, 283);
            this.RemoveCourse.Name = "RemoveCourse";
            this.RemoveCourse.Size = new System.Drawing.Size(24, 24);
            this.RemoveCourse.TabIndex = 11;
            this.RemoveCourse.Text = "<";
            this.RemoveCourse.Click += new System.EventHandler(this.RemoveCourse_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.CurrentList);
            this.groupBox3.Location = new System.Drawing.Point(8, 40);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(744, 144);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Course(s) assigned to this slot";
            // 
            // CurrentList
            // 
            this.CurrentList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]{this.CurrentHead, this.CurrentCode, this.CurrentCourseName, this.CurrentSection, this.CurrentLecturer, this.CurrentClassSize, this.CurrentClassType, this.CurrentDuration});
            this.CurrentList.FullRowSelect = true;
            this.CurrentList.GridLines = true;
            this.CurrentList.Location = new System.Drawing.Point(8, 16);
            this.CurrentList.MultiSelect = false;
            this.CurrentList.Name = "CurrentList";
            this.CurrentList.Size = new System.Drawing.Size(730, 122);
            this.CurrentList.TabIndex = 9;
            this.CurrentList.UseCompatibleStateImageBehavior = false;
            this.CurrentList.View = System.Windows.Forms.View.Details;
            // 
            // CurrentHead
            // 
            this.CurrentHead.Text = "No";
            this.CurrentHead.Width = 35;
            // 
            // CurrentCode
            // 
            this.CurrentCode.Text = "Code";
            this.CurrentCode.Width = 70;
            // 
            // CurrentCourseName
            // 
            this.CurrentCourseName.Text = "Course Name";
            this.CurrentCourseName.Width = 170;
            // 
            // CurrentSection
            // 
            this.CurrentSection.Text = "Section";
            // 
            // CurrentLecturer
            // 
            this.CurrentLecturer.Text = "Lecturer";
            this.CurrentLecturer.Width = 140;
            // 
            // CurrentClassSize
            // 
            this.CurrentClassSize.Text = "Class Size";
            this.CurrentClassSize.Width = 70;
            // 
            // CurrentClassType
            // 
            this.CurrentClassType.Text = "Class Type";
            this.CurrentClassType.Width = 80;
            // 
            // CurrentDuration
            // 
            this.CurrentDuration.Text = "Duration";
            this.CurrentDuration.Width = 70;
            // 
            // spanBreakChk
            // 
            this.spanBreakChk.AutoSize = true;
            this.spanBreakChk.Location = new System.Drawing.Point(8, 191);
            this.spanBreakChk.Name = "spanBreakChk";
            this.spanBreakChk.Size = new System.Drawing.Size(117, 17);
            this.spanBreakChk.TabIndex = 13;
            this.spanBreakChk.Text = "Span Across Break";
            this.spanBreakChk.UseVisualStyleBackColor = true;
            // 
            // frmManualAddCourse
            // 
            this.AcceptButton = this.AddBtn;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(758, 450);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.RemoveCourse);
            this.Controls.Add(this.AddCourse);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.SlotID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.AddBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManualAddCourse";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Course to Slot";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private void AddCourse_Click(object sender, System.EventArgs e)
        {
            int i=0;
            int j=UnassignList.Items.Count;
            // This placeholder belongs to no ListView, so its Index is -1; if no row is selected,
            // the check below fails and nothing moves.
            ListViewItem selectedItem = new ListViewItem("");
            
            // search for selected item
            UnassignList.Focus();
            // MultiSelect is false, so at most one row is selected and the first one found is
            // taken.
            for(i=0;i<j;i++)
            {
                if(UnassignList.Items[i].Selected)
                {
                    selectedItem = UnassignList.Items[i];
                    break;
                }
            }
            
            if(selectedItem.Index!=-1)
            {
                ListViewItem newItem = new ListViewItem(selectedItem.SubItems[0].Text,0);
                newItem.SubItems.Add(selectedItem.SubItems[1].Text);
                newItem.SubItems.Add(selectedItem.SubItems[2].Text);
                newItem.SubItems.Add(selectedItem.SubItems[3].Text);
                newItem.SubItems.Add(selectedItem.SubItems[4].Text);
                newItem.SubItems.Add(selectedItem.SubItems[5].Text);
                // The section object moves with the row, and AddBtn_Click later reads it back from
                // Tag.
                newItem.Tag = (clsSection)selectedItem.Tag;
				AssignList.Items.AddRange( new ListViewItem[] {newItem});
                // The index is saved before Remove, because the item no longer has a position once
                // it is removed.
                j = selectedItem.Index;
                selectedItem.Remove();
                // Selects the row that has moved into the freed position, or the new last row. For
                // example, removing index 2 of 3 leaves 2 rows; j = 2 is not below 2, so index 1
                // is selected. An empty list gets no selection.
                if (j < UnassignList.Items.Count)
                    UnassignList.Items[j].Selected = true;
                else if (UnassignList.Items.Count > 0)
                    UnassignList.Items[j - 1].Selected = true;
            }
        }

        private void RemoveCourse_Click(object sender, System.EventArgs e)
        {
            int i=0;
            int j=AssignList.Items.Count;
            ListViewItem selectedItem = new ListViewItem("");

            // search for selected item
            AssignList.Focus();
            for(i=0;i<j;i++)
            {
                if(AssignList.Items[i].Selected)
                {
                    selectedItem = AssignList.Items[i];
                    break;
                }
            }

            if(selectedItem.Index!=-1)
            {
                ListViewItem newItem = new ListViewItem(selectedItem.SubItems[0].Text,0);
                newItem.SubItems.Add(selectedItem.SubItems[1].Text);
                newItem.SubItems.Add(selectedItem.SubItems[2].Text);
                newItem.SubItems.Add(selectedItem.SubItems[3].Text);
                newItem.SubItems.Add(selectedItem.SubItems[4].Text);
                newItem.SubItems.Add(selectedItem.SubItems[5].Text);
                newItem.Tag = (clsSection)selectedItem.Tag;
				// The row is appended to the end of the Unassign list, so it does not return to
				// its first position.
				UnassignList.Items.AddRange( new ListViewItem[] {newItem});
                j = selectedItem.Index;
                selectedItem.Remove();
                if (j < AssignList.Items.Count)
                    AssignList.Items[j].Selected = true;
                else if (AssignList.Items.Count > 0)
                    AssignList.Items[j - 1].Selected = true;
            }
        }

        private void AddBtn_Click(object sender, System.EventArgs e)
        {
            // At least one section must be assigned; otherwise an error is shown and the dialog
            // stays open.
            if(AssignList.Items.Count>0)
            {
                // Clearing first means tempCourseList holds exactly the Assign rows, in the order
                // they appear, with nothing left from an earlier use.
                theSlot.tempCourseList.Clear();
                for(int i=0;i<AssignList.Items.Count;i++)
                {
                    clsSection aSection = (clsSection)AssignList.Items[i].Tag;
                    theSlot.tempCourseList.Add(aSection);
                }
                spanBreak = spanBreakChk.Checked;
                // Setting OK before Close is what the caller checks before reading tempCourseList
                // and spanBreak.
                this.DialogResult = DialogResult.OK;
                this.Close();

            }
            else
                System.Windows.Forms.MessageBox.Show("Please assign at least one course to the slot.","Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);


        }

    }
}
