/*
 * Lets the user add new sections of a course picked from the course tree, or edit one existing
 * section. The results go into the shared section list, the lecturer list and the caller's trees.
 * The toUpdate flag set by the constructors picks the mode: Add sends new sections through
 * updateClass, while an edit goes through updateClassToDatabase and then closes the form.
 * Selecting a course node parses its pipe-separated tag into the detail fields and sets sectionID,
 * which every later add uses as the course id. The Find buttons cycle through theSectionIDList and
 * theLecturerIDList from the last hit, and MultipleBtn repeats the add with generated section
 * names.
 */
using System;
using System.Windows.Forms;

using System.Data.OleDb;


namespace Scheduler
{
    public partial class frmCourseManagement : System.Windows.Forms.Form
    {
        #region Add Tree View Node During Constructor

        /// <summary>
        /// Return the text before the first "|" of the course tag
        /// </summary>
        private string getFirstToken(string aString)
        {
            // Searches the whole string for the first separator; for "12|CS101|Intro" the index is
            // 2 and the token is "12".
            int index = aString.IndexOf("|", 0, aString.Length);
            string token = "";

            if (index > -1)
            {
                token = aString.Substring(0, index);
            }
            else
            {
                // With no separator left, the whole remainder is the token, which is how the last
                // field of a tag is read.
                token = aString;
            }
            return token;
        }

        /// <summary>
        /// Return the text after the first "|" of the course tag
        /// </summary>
        private string removeFirstToken(string aString)
        {
            int index = aString.IndexOf("|", 0, aString.Length);

            if (index > -1)
            {
                // Keeps everything after the separator; for "12|CS101" the index is 2, giving
                // Substring(3, 5) = "CS101".
                aString = aString.Substring(index + 1, aString.Length - index - 1);
            }
            else
            {
                // With no separator the string is used up, so a further getFirstToken call returns
                // "".
                aString = "";
            }
            return aString;
        }

        /// <summary>
        /// Show the details of the course when a course node is selected
        /// </summary>
        private void CoursesTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Course nodes are the only CoursesTree nodes built with image 2; group nodes use 0
            // and the root uses 3. Any other selection hides the details panel and disables both
            // add buttons.
            if (e.Node.ImageIndex == courseImageIndex)
            {
                // A course node's tag is the string built by addCourse, not an object, so it is
                // parsed here rather than cast.
                string courseTag = e.Node.Tag.ToString();
                populateDataUsingSection(courseTag);
                panel1.Show();
                button1.Enabled = true;
                MultipleBtn.Enabled = true;
                return;
            }

            panel1.Hide();
            button1.Enabled = false;
            MultipleBtn.Enabled = false;
        }
        
        /// <summary>
        /// Fill the course details from the tag of a course node.
        /// The tag holds id|code|name|class size|duration|frequency per week
        /// </summary>
        private void populateDataUsingSection(string courseTag)
		{
			
			string str_courseid = "";
			int value;

			// The tag is read field by field, each getFirstToken followed by removeFirstToken. For
			// "12|CS101|Intro|40|90|2" this gives id 12, code CS101, name Intro, size 40, duration
			// 90 and frequency 2.
			str_courseid = getFirstToken(courseTag);
			value = Convert.ToInt32(str_courseid);
			// sectionID holds the course id, and updateClass passes it as the first argument of
			// every new clsSection. A non-numeric first field would make Convert.ToInt32 throw
			// here.
			sectionID = value;

			courseTag = removeFirstToken(courseTag);
			string courseCode = getFirstToken(courseTag);
			courseTag = removeFirstToken(courseTag);
			string courseName			= getFirstToken(courseTag);
			courseTag = removeFirstToken(courseTag);
			string classSize		= getFirstToken(courseTag);
			courseTag = removeFirstToken(courseTag);
			string duration	= getFirstToken(courseTag);
			courseTag = removeFirstToken(courseTag);
			string frequencyPerWeek  = getFirstToken(courseTag);
			
			

			this.CourseCode.Text = courseCode;
			this.CourseName.Text = courseName;
			
			// The Tag copy is the value that ClassSize_TextChanged restores when the user types
			// something that is not a positive whole number.
			this.ClassSize.Text = classSize;
			this.ClassSize.Tag  = classSize;
	
			this.FreqPerWeek.Text = frequencyPerWeek;
			this.FreqPerWeek.Tag  = frequencyPerWeek;

			// loadRoomType inserts the "-Any Type-" entry at index 0 when the table has it, so
			// each newly selected course starts on that entry; otherwise the first type read is
			// chosen.
			this.RoomType.SelectedIndex = 0;
			
			// The tag stores the duration in minutes; it is split back into the hour and minute
			// boxes.
			ConvertMinToHourMin (Convert.ToInt32(duration, 10));
			
			// Only an empty name is replaced, so a name already typed stays when the user moves to
			// another course.
			if(SectionName.Text.Equals(""))
			{
				SectionName.Text = "1";
			}
		}

        /// <summary>
        /// Fill the course details from an existing section
        /// </summary>
		private void populateDataUsingSection(clsSection SelectedSection)
		{
			
			string str_courseid = "";
			int value;

			// Edit mode takes every value from the existing section object rather than from a tree
			// tag, so no string parsing happens here.
			str_courseid = SelectedSection.CourseID.ToString();
			value = Convert.ToInt32(str_courseid);
			sectionID = value;
			
			string courseCode		= SelectedSection.CourseCode;
			string courseName		= SelectedSection.CourseName;
			string classSize		= SelectedSection.sectionSize.ToString();
			
			string frequencyPerWeek  = SelectedSection.frequencyPerWeek.ToString();
			string durationTime		= SelectedSection.sectionDuration.ToString();
			
			
			this.CourseCode.Text	= courseCode;
			this.CourseName.Text	= courseName;	
			this.ClassSize.Text		= classSize;
			this.ClassSize.Tag		= classSize;
			this.FreqPerWeek.Text	= frequencyPerWeek;
			this.FreqPerWeek.Tag	= frequencyPerWeek;

			// Room type and group are set by text; a room type that is missing from the combo
			// still appears as text in the combo box.
			this.RoomType.Text		= SelectedSection.roomType;
            this.ClassType.Text     = SelectedSection.classType;
            if (SelectedSection.sectionGroupView != null)
            {
                // Shows the course group the section currently belongs to, so
                // updateClassToDatabase keeps it in that group unless the user picks another.
                this.GroupCombo.Text = SelectedSection.sectionGroupView.Name;
            }
            else
            {
                // The "- None -" entry is selected by its text, since GroupCombo is sorted.
                // It is used when the section belongs to no course group.
                this.GroupCombo.SelectedItem = "- None -";
            }
            

			// The section's stored minutes are split into the hour and minute boxes, the reverse
			// of calculateClassDuration.
			ConvertMinToHourMin (SelectedSection.sectionDuration);
			this.SectionName.Text = SelectedSection.sectionName;
		}

        #endregion



        #region Make Course Duration in Terms of Hour : Min

        /// <summary>
        /// Calculate the class duration
        /// The class duration is in min.
        /// Minutes + (60 * hours)
        /// </summary>
        private int calculateClassDuration()
        {
            int hours;
            int minutes;
            int result;

            hours = (int)ClassHour.Value;
            minutes = (int)ClassMin.Value;

            // Converts the two boxes to total minutes, e.g. 1 h 30 min gives 30 + 60 * 1 = 90.
            result = minutes + (60 * hours);

            return result;
        }

        /// <summary>
        /// Change the min into min and hour
        /// Modulus 60 is used to calculate the min (from 0 to 59)
        /// Divided by 60 is used to calculate the hour (from 0 to 23)
        /// </summary>
        /// <param name="minInt"></param>
        private void ConvertMinToHourMin (int minInt)
        {
            int mod;
            int realMin;
            
            // The remainder gives minutes 0 to 59 and the quotient gives whole hours, e.g. 90
            // gives 1 h 30 min. The hour must stay within ClassHour's maximum of 24, or
            // NumericUpDown rejects the value.
            mod = minInt % 60;
            realMin = minInt / 60;
            
            ClassHour.Value = realMin;
            ClassMin.Value = mod;
        }

        /// <summary>
        /// A maximum of 24 hours is allow.
        /// Hence when hour is increased to 24, all the minutes must be back to zero.
        /// This method also allow user to increase the hour the decrease the minutes 
        /// that will let it let imbalance of time in the selection
        /// </summary>
        private void ClassHour_ValueChanged(object sender, System.EventArgs e)
        {
            // The total may reach exactly 24 h 0 min but not more, because the minute box allows
            // up to 60 on its own.
            if((ClassHour.Value == 24)
                && (ClassMin.Value != 0))
            {
                MessageBox.Show("Selection exceeded the total duration allowed");
                // Stepping the hour back to 23 keeps the minutes the user chose; the resulting
                // ValueChanged call passes because the hour is no longer 24.
                ClassHour.Value = 23;
            }
        }

        /// <summary>
        /// A maximum of 24 hours is allow.
        /// Hence when hour is increased to 24, all the minutes must be back to zero.
        /// This method also allow user to decrease the minutes the increase the hour 
        /// that will make it make imbalance in the selected duration and nullify
        /// the effect of ClassHour_ValueChanged Method 
        /// </summary>
        private void ClassMin_ValueChanged(object sender, System.EventArgs e)
        {
            // Mirrors the hour check: when 24 hours is already selected, any non-zero minute is
            // reset to 0 instead of reducing the hour.
            if((ClassHour.Value == 24)
                && (ClassMin.Value != 0))
            {
                MessageBox.Show("Selection exceeded the total duration allowed");
                ClassMin.Value = 0;
            }
        }

	    #endregion




        #region Utility Method

        /// <summary>
        /// Check whether the input has non positive whole number.
        /// Not suppose to happen but it can omit the textbox to
        /// display "m2z" that will break the logic
        /// </summary>
        private void ClassSize_TextChanged(object sender, System.EventArgs e)
        {
            // The check returns true only for an acceptable value, so false means the new text
            // must be undone.
            if(checkNonPositiveWholeNumber(ClassSize.Text.ToString()) == false)
            {
                MessageBox.Show("Input must be a positive integer number and not 0");
                // Restores the size last loaded from the course or section. Clearing the box also
                // triggers this, because empty text fails the check.
                ClassSize.Text = ClassSize.Tag.ToString();
            }
        }

        /// <summary>
        /// Check whether the input has non positive whole number.
        /// Not suppose to happen but it can omit the textbox to
        /// display "m2z" that will break the logic
        /// </summary>
        private void FreqPerWeek_TextChanged(object sender, System.EventArgs e)
        {
            if(checkNonPositiveWholeNumber(FreqPerWeek.Text.ToString()) == false)
            {
                MessageBox.Show("Input must be a positive integer number and not 0");
                // Restores the frequency loaded with the course or section. The box is read-only
                // and hidden in the designer, so only code changes reach this handler.
                FreqPerWeek.Text = FreqPerWeek.Tag.ToString();
            }
        }     

        /// <summary>
        /// Check whether the input has non positive whole number.
        /// </summary>
        /// <param name="aString"></param>
        /// <returns></returns>
        private bool checkNonPositiveWholeNumber(string aString)
        {
            // Every character must be numeric, so "4a", "-3" and "2.5" all return false before any
            // conversion is tried.
            int max = aString.Length;
            for (int i = 0; i < max; i++)
            {
                bool exist = char.IsNumber(aString, i);
                if (exist == false)
                {
                    return false;                  
                }
            }

            // The loop runs zero times on empty text, so emptiness has to be rejected separately
            // before Convert.ToInt32.
            if(max == 0)
            {
                return false;
            }

            // Leading zeros are allowed: "007" converts to 7 and passes, while "000" converts to 0
            // and fails below.
            int num = Convert.ToInt32(aString);

            if(num == 0)
            {
                return false;
            }

            return true;
        }

		#endregion





        #region Button 1 + Update data in the database

        /// <summary>
        /// Add a new section of the selected course, 
        /// or update the selected section when editing
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            Add();
        }

		private clsSection Add ()
		{
            clsSection newSection = null;

			// The checks run in order (name, then duration, then mode), so only the first problem
			// found is reported.
			if(SectionName.Text.Equals(""))
			{
				MessageBox.Show("Please enter the name of the section","Error",
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error);

				SectionName.Focus();
				
			}
			else if((ClassHour.Value == 0)&&(ClassMin.Value == 0))
			{
                // Reached only when a name is present; a total of 0 h 0 min is refused and nothing
                // is added or changed.
                MessageBox.Show("Class duration cannot be 0.", "Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
			}
            else if (toUpdate == false)
            {
                // In add mode the result is null when the course and section pair already exists.
                newSection = updateClass();

                if (newSection != null)
                {
                    // After a successful add the name box is set to the name that
                    // getNewSectionName gives for the new section, so pressing Add again creates
                    // the next section of the same course.
                    SectionName.Text = theSectionList.getNewSectionName(newSection);
                }
                CoursesTree.Focus();
            }
			else
			{
                // In edit mode nothing is returned; updateClassToDatabase either reports a problem
                // and stays open, or closes the form.
                updateClassToDatabase();
			}

		    // The return value is non-null only after a successful add. MultipleBtn_Click relies
		    // on this to know whether the first section was created.
		    return newSection;
        }

        /// <summary>
        /// Add a new section into the section list when the description is validated.
        /// </summary>
        private clsSection updateClass()
        {
            // The new section takes the course id stored in sectionID from the last course shown,
            // along with the code, name and section name currently in the text boxes.
            clsSection newSection = new clsSection(sectionID, CourseCode.Text,
                CourseName.Text, SectionName.Text);
            // ClassSize and FreqPerWeek hold digits only, because their TextChanged handlers
            // revert anything else.
            newSection.sectionSize = Convert.ToInt32(ClassSize.Text);
            newSection.sectionDuration = Convert.ToInt32(calculateClassDuration().ToString());
            newSection.frequencyPerWeek = Convert.ToInt32(FreqPerWeek.Text);
            newSection.roomType = RoomType.Text;

            if(ClassType.Equals("") ==  false)
            {
                newSection.classType = ClassType.Text;
            }

            // AddNode reports false for a course and section pair that is already in the list. In
            // that case the section is not linked to a lecturer or to any tree.
            if (theSectionList.AddNode(newSection) == true)
            {
                clsLecturer theLecturerInSection;

                // A lecturer is attached only when the selected LecturersTree node carries the
                // lecturer image; group or root nodes leave the section without a lecturer.
                if (LecturersTree.SelectedNode != null 
                    && LecturersTree.SelectedNode.ImageIndex == lecturerImageIndex)
                {
                    theLecturerInSection = (clsLecturer)LecturersTree.SelectedNode.Tag;

                    // The lecturer stored in the tree tag is passed to the shared list, and the
                    // object AddNode returns is the one that records this section and is linked to
                    // it.
                    clsLecturer lecturer = theLecturerList.AddNode(theLecturerInSection);

                    lecturer.AddSectionTaught(newSection);

                    newSection.theLecturer = lecturer;
                }

                // The section is placed in the group selected in the caller's group tree; with
                // nothing selected it goes under that tree's first node.
                System.Windows.Forms.TreeNode lastTreeNode = theTreeView.SelectedNode;

                if (lastTreeNode == null)
                {
                    lastTreeNode = theTreeView.Nodes[0];
                }

                // sectionImageIndex marks a section node, so the section goes into that section's parent
                // group instead.
                if (lastTreeNode.SelectedImageIndex == sectionImageIndex)
                {
                    lastTreeNode = lastTreeNode.Parent;
                }
                // A node whose tag is null, such as a root without a group object, falls back to
                // the group tree's root group.
                clsGroup lastGroup = (clsGroup)lastTreeNode.Tag;
                if (lastGroup == null)
                {
                    lastGroup = theGroupTree.rootNode;
                }
                clsSectionInGroup newInstance =
                    theGroupTree.AddSectionToGroup(lastGroup, newSection);

                // The new section is shown in the caller's list view, and a node for it is added
                // under the chosen group node.
                newSection.AddToListView(theListView,true);
                newSection.AddToGroup(lastTreeNode, newInstance);
                // ItemAtTreeView is taken as the chosen group node's last child, so this depends
                // on AddToGroup appending the section node at the end.
                newSection.ItemAtTreeView = lastTreeNode.LastNode;


                // Looks for the course group whose name matches the combo's selection. "- None -"
                // matches no group, so the section then goes under theGroupTreeNode with no group
                // view.
                bool check = false;
                System.Windows.Forms.TreeNode treeNode = null;
                for (int i = 0; i < courseGroupList.Count; i++)
                {
                    clsCourseGroup group = (clsCourseGroup)courseGroupList[i];

                    if (group.Name.Equals(GroupCombo.SelectedItem.ToString()))
                    {
                        group.addSection(newSection);
                        newSection.sectionGroupView = group;
                        treeNode = group.theTreeNode;
                        check = true;
                        break;
                    }
                }

                if (check == false)
                {
                    treeNode = theGroupTreeNode;
                    newSection.sectionGroupView = null;
                }

                // The course-group tree node carries the section itself as its tag. The section
                // keeps a reference to this node so later edits can relabel it.
                System.Windows.Forms.TreeNode subNode = new System.Windows.Forms.TreeNode(newSection.showSectionWithLecturer(), sectionImageIndex, sectionImageIndex);
                subNode.Tag = newSection;
                newSection.ItemAtCourseGroupTreeView = subNode;
                treeNode.Nodes.Add(subNode);

                // The parent node is expanded so the new section is visible right away.
                if (!treeNode.IsExpanded)
                {
                    treeNode.Expand();
                }

                return newSection;
            }
            else
            {
                // The list already holds this course and section pair; focus returns to the name
                // box so another name can be typed.
                MessageBox.Show("The course and section already exist.", "Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                SectionName.Focus();
                return null;
            }
        }

        /// <summary>
        /// Update the selected section when the description is validated.
        /// </summary>
        private void updateClassToDatabase()
        {
            // The old name is kept so that a rejected rename can be put back in the text box.
            string originalSectionName = theSection.sectionName;
            bool toContinue = true;
            clsLecturer lecTag = null;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // A duplicate is checked only when the name actually changed, so saving with the same
            // name never counts as a clash with itself.
            if (originalSectionName.Equals(SectionName.Text) == false
                 && theSectionList.GetNode(theSection.CourseCode, SectionName.Text) != null)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                MessageBox.Show("The new section name you have entered already exist.", "Error",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Error);
                SectionName.Focus();
                SectionName.Text = originalSectionName;
                toContinue = false;
            }

            if (toContinue == true)
            {
                string courseCode = theSection.CourseCode;
                // A new course code is refused if any section in the list already uses it, even a
                // section of another course.
                if (courseCode.Equals(CourseCode.Text) == false
                    && checkCourseCodeExist(CourseCode.Text))
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    MessageBox.Show("The new course code you have entered already exist.", "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    toContinue = false;
                }
            }
            // When a lecturer is selected, a fresh clsLecturer with the same name and code is
            // built only to test for timetable clashes before anything is changed.
            if (toContinue == true && LecturersTree.SelectedNode != null
                    && LecturersTree.SelectedNode.ImageIndex == lecturerImageIndex)
            {
                clsLecturer lec = (clsLecturer)LecturersTree.SelectedNode.Tag;

                lecTag = new clsLecturer(lec.getLecturerName());
                lecTag.LecturerCode = lec.LecturerCode ;

                // Only a section already placed in at least one slot is tested, and only against
                // its first slot, looked up in the parent form's slotList. A clash reported by
                // VerifyLecturerConflict stops the update.
                if(theSection.theSlot.Count > 0)
                {
                    clsSlot slot = (clsSlot)theParent.slotList[(int)theSection.theSlot[0]];
                    if (theParent.VerifyLecturerConflict(slot, lecTag,true) == false)
                    {
                        toContinue = false;
                    }
                }
            }
            // From here on every check has passed, so the section is changed in memory; this
            // method's own body issues no database command.
            if (toContinue == true)
            {
                theSection.sectionName = SectionName.Text;
                theSection.sectionSize = Convert.ToInt32(ClassSize.Text);
                theSection.sectionDuration = Convert.ToInt32(calculateClassDuration().ToString());
                theSection.frequencyPerWeek = Convert.ToInt32(FreqPerWeek.Text);
                theSection.roomType = RoomType.Text;
                theSection.classType = ClassType.Text;
                if (LecturersTree.SelectedNode != null
                        && LecturersTree.SelectedNode.ImageIndex == lecturerImageIndex)
                {
                    // lecTag is replaced by whatever the shared list returns, and that object is
                    // compared by reference with the section's current lecturer.
                    lecTag = theLecturerList.AddNode(lecTag);

                    if (theSection.theLecturer != lecTag)
                    {
                        if (theSection.theLecturer != null)
                        {
                            // A lecturer whose only section is this one is removed from the
                            // lecturer list. Otherwise only this section is taken off the
                            // lecturer's taught list.
                            if (theSection.theLecturer.SectionTaught.Count == 1)
                            {
                                clsLecturer tempLec = theSection.theLecturer;
                                theSection.theLecturer = null;
                                theLecturerList.DeleteNode(tempLec);
                            }
                            else
                            {
                                theSection.theLecturer.SectionTaught.Remove(theSection);
                            }
                        }
                        theSection.theLecturer = lecTag;
                        lecTag.AddSectionTaught(theSection);
                    }
                }
                else
                {
                    // With no lecturer selected, the section loses its lecturer, and that lecturer
                    // is removed from the list if this was their last section.
                    clsLecturer leclec = theSection.theLecturer;
                    if (leclec != null)
                    {
                        if (leclec.SectionTaught.Count == 1)
                        {
                            theLecturerList.DeleteNode(leclec);
                        }
                        else
                        {
                            leclec.SectionTaught.Remove(theSection);
                        }
                    }
                    theSection.theLecturer = null;
                }
                

                // The caller's lecturer list view is redrawn so that added or removed lecturers
                // show at once.
                theLecturerList.RefreshLecturerListView(theLecturerListView);
            
                // A course name change is copied to the neighbouring sections in both directions.
                // It stops at the first section with a different code, so it depends on sections
                // of one course sitting next to each other in the list.
                if(theSection.CourseName.Equals(CourseName.Text) == false)
                {
                    theSection.CourseName = CourseName.Text;
                    clsSection prevSection = theSection.prevNode;
                    while(prevSection != null 
                        && prevSection.CourseCode.Equals(theSection.CourseCode))
                    {
                        prevSection.CourseName = theSection.CourseName;
                        // Both tree labels are rebuilt, since showSectionWithLecturer includes the
                        // course details.
                        prevSection.ItemAtTreeView.Text = prevSection.showSectionWithLecturer();
                        prevSection.ItemAtCourseGroupTreeView.Text = prevSection.showSectionWithLecturer();
                        prevSection = prevSection.prevNode;
                        
                    }
                    clsSection nextSection = theSection.nextNode;
                    while(nextSection != null 
                        && nextSection.CourseCode.Equals(theSection.CourseCode))
                    {
                        nextSection.CourseName = theSection.CourseName;
                        nextSection.ItemAtTreeView.Text = nextSection.showSectionWithLecturer();
                        nextSection.ItemAtCourseGroupTreeView.Text = nextSection.showSectionWithLecturer();
                        nextSection = nextSection.nextNode;
                    }
                }

                // Neighbours are matched against theSection.CourseCode, which still holds the old
                // code during both walks.
                if (theSection.CourseCode.Equals(CourseCode.Text) == false)
                {
                    clsSection prevSection = theSection.prevNode;
                    while (prevSection != null
                        && prevSection.CourseCode.Equals(theSection.CourseCode))
                    {
                        prevSection.CourseCode = CourseCode.Text;
                        prevSection.ItemAtTreeView.Text = prevSection.showSectionWithLecturer();
                        prevSection.ItemAtCourseGroupTreeView.Text = prevSection.showSectionWithLecturer();
                        prevSection = prevSection.prevNode;
                    }
                    clsSection nextSection = theSection.nextNode;
                    while (nextSection != null
                        && nextSection.CourseCode.Equals(theSection.CourseCode))
                    {
                        nextSection.CourseCode = CourseCode.Text;
                        nextSection.ItemAtTreeView.Text = nextSection.showSectionWithLecturer();
                        nextSection.ItemAtCourseGroupTreeView.Text = nextSection.showSectionWithLecturer();
                        nextSection = nextSection.nextNode;
                    }
                    // The section's own code changes last; setting it earlier would make the walks
                    // above compare neighbours against the new code and stop at once.
                    theSection.CourseCode = CourseCode.Text;
                }
                
            
              
                // Moves the section into the course group named by the combo, removing it from its
                // previous group first so it is never held by two groups.
                int j;
                bool check = false;
                for (j = 0; j < courseGroupList.Count; j++)
                {
                    clsCourseGroup group = (clsCourseGroup)courseGroupList[j];

                    if (group.Name.Equals(GroupCombo.SelectedItem.ToString()))
                    {
                        if (theSection.sectionGroupView != null)
                        {
                            theSection.sectionGroupView.removeSection(theSection);
                        }
                        group.addSection(theSection);
                        theSection.sectionGroupView = group;
                        check = true;
                        break;
                    }

                    if (check == false)
                    {
                        if (theSection.sectionGroupView != null)
                        {
                            theSection.sectionGroupView.removeSection(theSection);
                        }
                        theSection.sectionGroupView = null;
                    }
                }
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                
                // Closing happens only on success; after any rejected check the form stays open
                // with the user's input.
                this.Close();
            }
        }

        /// <summary>
        /// Check whether a section with this course code already exist
        /// </summary>
        private bool checkCourseCodeExist(string courseCode)
        {
            // Walks the whole section list through nextNode from the first node, comparing codes
            // exactly.
            for (clsSection aSection = theSectionList.FirstNode(); aSection != null; aSection = aSection.nextNode)
            {
                if (courseCode.Equals(aSection.CourseCode))
                {
                    return true;
                }
            }
            return false;
        }
		#endregion


        #region Double click at Tree Node

        /// <summary>
        /// Searches lecturers in the order they were added while building LecturersTree. The search
        /// starts just after the previous hit, so repeated calls move on to the next match.
        /// </summary>
        public bool FindLecturer(string aString)
        {
            clsLecturer aLecturer;
            System.Windows.Forms.TreeNode aTreeNode;

            bool search = true;
            int begin = findLecturerNodeStart + 1;
            while (search)
            {
                // Wraps to the start of the list, so the search continues past the end back to the
                // beginning.
                if (begin >= theLecturerIDList.totalItem())
                {
                    begin = 0;
                }
                aLecturer = (clsLecturer)theLecturerIDList.getItem(begin);

                // Matches any part of the lecturer's name, ignoring case.
                if (true == checkIfSubstring(aString, aLecturer.getLecturerName()))
                {
                    // The hit index is remembered, so the next call begins one past it.
                    findLecturerNodeStart = begin;
                    LecturersTree.Select();
                    aTreeNode = aLecturer.ItemAtTreeView;
                    LecturersTree.SelectedNode = aTreeNode;
                    return true;
                }
                begin++;
                // The search stops after one full lap back to where it began, so a search with no
                // match ends instead of looping.
                if (begin == findLecturerNodeStart + 1)
                {
                    break;
                }
            }
            return false;
        }
        #endregion


        #region Search Lecturer and Course
        /// <summary>
        /// Method to call the Find lecturer method
        /// </summary>
        private void FindLecturerAction()
        {
            // findingFirstTime is set back to true whenever this search ends in a message box,
            // which lets the Return key handlers skip one key press.
            findingFirstTime = false;

            if (FindLecturerTxt.Text.Equals(""))
            {
                MessageBox.Show("Please Enter Search Text", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                findingFirstTime = true;
                FindLecturerTxt.Focus();
                return;
            }

            string findText = FindLecturerTxt.Text;

            // After the first search the button reads "Find Next", because each later press
            // continues from the last hit.
            FindLecturerBtn.Text = "Find Next";

            if (FindLecturer(findText) == false)
            {
                MessageBox.Show("The lecturer you are looking for cannot be found.", "Not found",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                findingFirstTime = true;
            }
        }

        private void FindLecturerBtn_Click(object sender, System.EventArgs e)
        {
            FindLecturerAction();
        }

        /// <summary>
        /// Check whether aString is found in text, ignoring the case
        /// </summary>
        private bool checkIfSubstring(string aString, string text)
        {
            // Both strings are lowered, so "cs" matches "Intro CS".
            string subString = aString.ToLower();
            string fullString = text.ToLower();

            // Every start position where the pattern still fits is tried. A pattern longer than
            // the text gives no positions and returns false, and an empty pattern matches at
            // position 0.
            for (int i = 0; i <= fullString.Length - subString.Length; i++)
            {
                string part = fullString.Substring(i, subString.Length);
                if (part.Equals(subString))
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Method to call the Find course method
        /// </summary>
        private void FindCourseAction()
        {
            findingFirstTime = false;

            if (FindCourseTxt.Text.Equals(""))
            {
                MessageBox.Show("Please Enter Search Text", "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                findingFirstTime = true;
                FindCourseTxt.Focus();
                return;
            }

            string findText = FindCourseTxt.Text;

            FindCourseBtn.Text = "Find Next";

            if (FindCourse(findText) == false)
            {
                MessageBox.Show("The course you are looking for cannot be found.", "Not found",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                findingFirstTime = true;
            }
        }

        private void FindCourseBtn_Click(object sender, System.EventArgs e)
        {
            FindCourseAction();
        }

        /// <summary>
        /// Method to search and select the next course that matches search criteria
        /// </summary>
        public bool FindCourse(string aString)
        {
            clsSection aSection;
            System.Windows.Forms.TreeNode aTreeNode;

            bool search = true;
            // theSectionIDList holds the placeholder sections that addCourse built, one per
            // course, in tree order. The search resumes one past the last course found.
            int begin = findCourseNodeStart + 1;

            while (search)
            {
                if (begin >= theSectionIDList.totalItem())
                {
                    begin = 0;
                }
               
                aSection = (clsSection)theSectionIDList.getItem(begin);

                // A course matches on either its code or its name.
                if ((true == checkIfSubstring(aString, aSection.CourseCode))
                    || (true == checkIfSubstring(aString, aSection.CourseName)))
                {
                    findCourseNodeStart = begin;
                    CoursesTree.Select();
                    // Selecting the node raises CoursesTree_AfterSelect, which fills the detail
                    // panel for the course found.
                    aTreeNode = aSection.ItemAtTreeView;
                    CoursesTree.SelectedNode = aTreeNode;
                    return true;
                }
                begin++;
                // Same full-lap stop as FindLecturer: returning to the first index tried ends a
                // search that found nothing.
                if (begin == findCourseNodeStart + 1)
                {
                    break;
                }
            }

            return false;
        }
        #endregion


        #region Method used to check the text input at the View pane

        private bool checkInput (string aString, string variableName)
        {
			

            // Apostrophes and commas are refused in names.
            int max = aString.IndexOf ("\'", 0, aString.Length);
			if(max > -1)
			{
                MessageBox.Show(variableName + " cannot have ' character.", "Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
				
				return false;
			}

            max = aString.IndexOf (",", 0, aString.Length);
            if (max > -1)
			{
				MessageBox.Show(variableName + " cannot have ,(comma) character.", "Error",
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
                
				return false;
			}

            max = aString.IndexOf("null", 0, aString.Length);
            // Together with the length test, this rejects only text that is exactly "null"
            // (case-sensitive); longer text containing it, such as "nullity", passes.
            if (max > -1 && aString.Length == 4)
            {
                MessageBox.Show(variableName + " cannot have the name \"null\".", "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                return false;
            }
            return true;
        }

        /// <summary>
        /// Validate the section name
        /// </summary>
        private void SectionName_TextChanged(object sender, System.EventArgs e)
        {
			string sectionName = SectionName.Text;
			bool isValid = checkInput (sectionName, "Section Name");
			// if it is not valid - recover from the input
			if(isValid == false)
			{
                // Assumes the bad character is the last one typed and drops it, e.g. "Lab'"
                // becomes "Lab".
                SectionName.Text = sectionName.Substring(0, sectionName.Length - 1);
			}
			
        }

        /// <summary>
        /// Keep a variable at tag for later to check the modification
        /// of the section name
        /// </summary>
        private void SectionName_Enter(object sender, System.EventArgs e)
        {
			SectionName.Tag = SectionName.Text;
        }


        /// <summary>
        /// Shortcut to create a new course group
        /// The name cannot have the existing name and invalid symbol
        /// like ' , null, etc 
        /// </summary>
		private void btnNewGroup_Click(object sender, System.EventArgs e)
		{
            frmInputBox inputboxForm = new frmInputBox("Enter the name of the group","",
                                               "Create New Group",true,false,"");
            inputboxForm.ShowDialog();
         

            // Cancelling the input box creates nothing.
            if(inputboxForm.DialogResult == DialogResult.OK)
            {
                // verifyGroupExist returns false when the name is already taken; the comparison is
                // case-sensitive, so "Math" and "math" are different groups.
                if (verifyGroupExist(inputboxForm.inputResult) == false)
                {
                    MessageBox.Show("Group name already exist. Please choose a different name.", "Error",
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Error);
                    return;
                }

                // The name check runs after the duplicate check, so an invalid name reports its
                // own problem and is not added.
                if (checkInput(inputboxForm.inputResult, "Group name") == true)
                {
                    addGroupOnTheFly (inputboxForm.inputResult);
                }
            }
		}

        /// <summary>
        /// Check whether the course group name already exist
        /// </summary>
        /// <param name="groupName"></param>
        /// <returns></returns>
        private bool verifyGroupExist(string groupName)
        {
            for (int i = 0; i < courseGroupList.Count; i++)
            {
                clsCourseGroup aNode = (clsCourseGroup)courseGroupList[i];
                if (groupName.Equals(aNode.Name))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Once the course group name is validated, update the list
        /// and the group tree
        /// </summary>
        /// <param name="groupName"></param>
        private void addGroupOnTheFly(string groupName)
        {

            // New groups always go under the caller's top course-group node, the same node that
            // ungrouped sections use.
            System.Windows.Forms.TreeNode NodeAtTreeView = theGroupTreeNode;

            // Add to the tree
            System.Windows.Forms.TreeNode subNode;
            clsCourseGroup group;

            // courseGroupImageIndex is the course group image in the caller's tree image list.
            subNode = new System.Windows.Forms.TreeNode(groupName, courseGroupImageIndex, courseGroupImageIndex);
            group = new clsCourseGroup(groupName);
            subNode.Tag = group;
            group.theTreeNode = subNode;
            
            // courseGroupList is kept in name order; see addSortCourseGroupList.
            addSortCourseGroupList(group);
            
            NodeAtTreeView.Nodes.Add(subNode);
            NodeAtTreeView.Expand();

            // The combo is sorted, so the new name takes its place in order and is then selected
            // for the section being edited.
            GroupCombo.Items.Add(groupName);
            GroupCombo.Text = groupName;

            // toMakeDirty is public, which lets the caller see after the form closes that a group
            // was created.
            toMakeDirty = true;
        }

        /// <summary>
        /// Inserts before the first group whose name sorts after the new one. For [Arts, Science],
        /// "Math" goes in at index 1; a name sorting after all others is appended.
        /// </summary>
        private void addSortCourseGroupList(clsCourseGroup group)
        {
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
        }

        #endregion



        #region Add section to multiple medule

        /// <summary>
        /// Only sets the section name box; the caller then adds a section under that name.
        /// </summary>
        private void autoAddSection(int option, string strPrefix, 
            string start, clsSection origSection)
        {
            string sectionName = "";

            // Option 0 uses the name getNewSectionName gives for origSection. Option 1 appends the
            // number to the prefix, and any other option replaces each "#" in the pattern.
            if (option == 0)
            {
                sectionName = theSectionList.getNewSectionName(origSection);
            }
            else if (option == 1)
            {
                // E.g. prefix "Lab" and start "3" give "Lab3".
                sectionName = strPrefix + start;
            }
            else
            {
                string tok;
                int index;
                string tempstart = "";

                sectionName = strPrefix;

                // Each "#" is replaced by the number in turn, e.g. "Class #" with 3 gives "Class
                // 3" and "A#-#" gives "A3-3". Text after the last "#" is appended at the end.
                index = sectionName.IndexOf("#");
                while (index != -1)
                {
                    tok = sectionName.Substring(0, index);
                    tempstart = tempstart + tok +
                        start.ToString();
                    sectionName = sectionName.Substring(index + 1);

                    index = sectionName.IndexOf("#");
                }

                sectionName = tempstart + sectionName;
            }

            SectionName.Text = sectionName;
        }

        /// <summary>
        /// Add several sections of the selected course at once
        /// </summary>
        private void MultipleBtn_Click(object sender, System.EventArgs e)
        {
            // The current name is kept and restored at the end, because generating names
            // overwrites the box.
            string origSectionName = SectionName.Text;
            frmInputBox inputboxForm = new frmInputBox("Enter the number of sections", "",
                                                   "Add multiple sections", true, true, "");
            inputboxForm.ShowDialog();

            if (inputboxForm.DialogResult == DialogResult.OK)
            {
                frmInputBox inputboxForm1 = new frmInputBox("Enter the section name with # to be replaced by number.",
                    " Example: Class # (Leave blank for auto assign)",
                                                   "Add multiple sections", false, false, "");
                inputboxForm1.ShowDialog();
                if (inputboxForm1.DialogResult == DialogResult.OK)
                {
                    // The first input box was opened with its fourth flag on, and its text is
                    // converted directly as the count of sections.
                    int number = Convert.ToInt32(inputboxForm.inputResult);
                    string prefix = inputboxForm1.inputResult;
                    int option;

                    // A "#" picks pattern replacement, a blank entry picks automatic naming, and
                    // any other text is used as a prefix with the number appended.
                    if (prefix.Contains("#"))
                    {
                        option = 2;
                    }
                    else if (prefix.Equals(""))
                    {
                        option = 0;
                    }
                    else
                    {
                        option = 1;
                    }

                    if (option == 0)
                    {
                        clsSection origSection = theSectionList.GetNode(CourseCode.Text, SectionName.Text);
                        clsSection section;
                        if (origSection != null)
                        {
                            section = origSection;
                            // When the shown section already exists, the loop below must run one
                            // more time to add the full count; e.g. a count of 3 makes the loop
                            // run for i = 1, 2, 3.
                            number = number + 1;
                        }
                        else
                        {
                            // When the shown section does not exist yet, Add creates it as the
                            // first of the count, and the loop adds the rest. A failed Add returns
                            // null and skips the loop.
                            section = Add();
                        }

                        if (section != null)
                        {
                            // Each pass names a section after the first one (or the existing one),
                            // then adds it through updateClass without Add's name and duration
                            // checks.
                            for (int i = 1; i < number; i++)
                            {
                                autoAddSection(option, "", "", section);

                                updateClass();
                            }
                        }
                    }
                    else
                    {
                        int num = 0;
                        int j = 1;

                        // Numbers that already name a section of this course are skipped without
                        // counting. E.g. with "Lab1" present and a count of 2, the loop adds
                        // "Lab2" and "Lab3".
                        while (num < number)
                        {
                            autoAddSection(option, prefix, j.ToString(), null);                         
                            
                            clsSection origSection = theSectionList.GetNode(CourseCode.Text, SectionName.Text);
                            if (origSection != null)
                            {
                                j = j + 1;
                            }
                            else
                            {
                                updateClass();
                                j = j + 1;
                                num = num + 1;
                            }
                        }
                    }

                    // Restores the name that was in the box before the batch.
                    SectionName.Text = origSectionName;
                    CoursesTree.Focus();
                }
            }
        }
        #endregion

        /// <summary>
        /// Validate the class type
        /// </summary>
        private void ClassType_TextChanged(object sender, System.EventArgs e)
        {
            string classType = ClassType.Text;
            bool isValid = checkInput(classType, "Class Type");
            
            // if it is not valid - recover from the input
            if (isValid == false)
            {
                // Same recovery as the section name: the last character is dropped.
                ClassType.Text = classType.Substring(0, classType.Length - 1);
            }

        }



        private void FindLecturerTxt_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyCode).Equals(Keys.Return))
            {
                // After a search that ended in a message box, one Return only clears the flag. The
                // next Return searches again.
                if (findingFirstTime == false)
                {
                    FindLecturerAction();
                }
                else
                {
                    findingFirstTime = false;
                }
            }
        }

        private void ViewLecturersTree_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyCode).Equals(Keys.Return))
            {
                // Return in the lecturer tree repeats the lecturer search, with the same one-press
                // skip as the text box.
                if (findingFirstTime == false)
                {
                    FindLecturerAction();
                }
                else
                {
                    findingFirstTime = false;
                }
            }
        }

        private void FindCourseTxt_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyCode).Equals(Keys.Return))
            {
                if (findingFirstTime == false)
                {
                    FindCourseAction();
                }
                else
                {
                    findingFirstTime = false;
                }
            }
        }

        private void TreeView_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyCode).Equals(Keys.Return))
            {
                if (findingFirstTime == false)
                {
                    // Return in the course tree repeats the course search, using the shared
                    // findingFirstTime flag.
                    FindCourseAction();
                }
                else
                {
                    findingFirstTime = false;
                }
            }
        }

        private void Lecturer_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-clicking a lecturer saves the edit only in edit mode; in add mode it does
            // nothing.
            if (toUpdate == true)
            {
                Add();
            }
        }

        /// <summary>
        /// Double clicking a course adds a section of it
        /// </summary>
        private void CoursesTree_DoubleClick(object sender, System.EventArgs e)
        {
            // Checks the selected image, which is 2 for course nodes, so double-clicking a group
            // or the root adds nothing.
            if (CoursesTree.SelectedNode.SelectedImageIndex == courseImageIndex)
            {
                Add();
            }
        }

        private void button2_Click(object sender, System.EventArgs e)
		{
			// In add mode the caller's class and lecturer list views are rebuilt from the shared
			// lists, and OK is returned to mark that sections may have been added.
			if(toUpdate == false)
			{
				theListView.Items.Clear();
				theSectionList.RefreshClassListView(theListView, BiListViewDisplay);
                theLecturerList.RefreshLecturerListView(theLecturerListView);
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
            else
            {
                // In edit mode closing without saving reports Ignore in place of the button's
                // designer-set Cancel result.
                this.DialogResult = DialogResult.Ignore;
            }
            this.Close();
        }
	}
}
