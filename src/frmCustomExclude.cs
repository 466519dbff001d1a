/*
 * A modal dialog that lets the user build a list of day and time-slot pairs and a list of rooms,
 * marks them as excluded or included, and writes them into ArrayLists the caller owns. The
 * constructor fills the room list from clsRoomList and the day combo from a TabControl's tab
 * captions. Picking a day loads that day's slot names from the ListView at the same position in
 * the available-day list. Slot rows are grouped per day: a group's first row carries the day name
 * and later rows a blank Day cell, and AddSlot and DeleteSlot keep that layout. Only OK rewrites
 * the caller's lists and sets incExcStatus.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace Scheduler
{
	/// <summary>
	/// Summary description for frmCustomExclude.
	/// </summary>
	public class frmCustomExclude : System.Windows.Forms.Form
	{
        /// <summary>
        /// Source of the room codes offered in the available list; read once by ReadRoomList.
        /// </summary>
        private clsRoomList roomList;
        /// <summary>
        /// availableDayList holds one ListView per day, indexed like the day combo; the other three
        /// are the caller's lists, cleared and refilled on OK, with day names and time slots as
        /// parallel lists (entry k of each forms one row).
        /// </summary>
        private ArrayList availableDayList, excludedDayList, excludedTimeSlot, excludedRoom;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.GroupBox SpecificTimeGroup;
        private System.Windows.Forms.Button DeleteBtn;
        private System.Windows.Forms.ListView SpecificSlotList;
        private System.Windows.Forms.ColumnHeader Day;
        private System.Windows.Forms.ColumnHeader TimeSlot;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox SpecificSlot;
        private System.Windows.Forms.ComboBox SpecificDay;
        private System.Windows.Forms.Button AddBtn;
        private System.Windows.Forms.GroupBox SpecificRoomGroup;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ListBox theSpecificRoomAdded;
        private System.Windows.Forms.ListBox theSpecificRoom;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton excludeSlot;
        private System.Windows.Forms.RadioButton includeSlot;
        private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Set on every OK click, even one rejected for an empty selection: true for Include, false
		/// for Exclude.
		/// </summary>
		public bool incExcStatus;

		/// <summary>
		/// S must hold a ListView for each tab of T in tab order, because slot lookup uses the
		/// combo index; sd, st and sr are kept as references, so the caller sees what OK writes
		/// into them.
		/// </summary>
		public frmCustomExclude(clsRoomList r, TabControl T, ArrayList S, ArrayList sd, ArrayList st, ArrayList sr)
		{
			InitializeComponent();
            roomList = r;
            availableDayList = S;
            excludedDayList = sd;
            excludedTimeSlot = st;
            excludedRoom = sr;
            ReadRoomList();
            // Adding day names selects none, so Add stays disabled until the user picks a day.
            ReadDayList(T);
		}

        /// <summary>
        /// Each tab caption becomes a day choice in tab order, so combo index equals tab index.
        /// </summary>
        private void ReadDayList(TabControl aTabCtrl)
        {
            for (int i = 0; i < aTabCtrl.TabCount; i++)
            {
                string eachTab = aTabCtrl.TabPages[i].Text;
                SpecificDay.Items.Add(eachTab);
            }
        }

		/// <summary>
		/// The list box is sorted, so display order can differ from clsRoomList order; the first
		/// entry is selected so the single-move button has something to move.
		/// </summary>
		private void ReadRoomList()
		{
            for (int i = 0; i < roomList.TotalRoom(); i++)
            {
                clsRoom aRoom = roomList.GetRoom(i);
                string eachRoom = aRoom.RoomCode;
                theSpecificRoom.Items.Add(eachRoom);
            }
            if (theSpecificRoom.Items.Count > 0)
                theSpecificRoom.SelectedIndex = 0;
		}

        private void OKBtn_Click(object sender, System.EventArgs e)
        {
            int j;
            ListViewItem lvwitem;
            string slot = "", isIncluded;

            if (excludeSlot.Checked)
            {
                isIncluded = "exclude";
                incExcStatus = false;
            }
            else
            {
                isIncluded = "include";
                incExcStatus = true;
            }

            if (SpecificSlotList.Items.Count == 0 && theSpecificRoomAdded.Items.Count == 0)
            {
                MessageBox.Show("Please add at least 1 time slot or at least 1 room to " + isIncluded, 
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }  

            // Continuation rows have a blank Day cell, so slot keeps the day name from the last
            // group header and every row gets a full day. Example: rows (Mon, 9am), ('', 10am),
            // (Tue, All Slots) give days Mon, Mon, Tue and slots 9am, 10am, All Slots.
            excludedDayList.Clear();
            excludedTimeSlot.Clear();
            for (j = 0; j < SpecificSlotList.Items.Count; j++)
            {
                lvwitem = SpecificSlotList.Items[j];

                if (!lvwitem.Text.Equals(""))
                    slot = lvwitem.Text;
                // SubItems[1] is the Time Slot column.
                string day_slot = lvwitem.SubItems[1].Text;
                excludedDayList.Add(slot);
                excludedTimeSlot.Add(day_slot);
            }

            excludedRoom.Clear();
            for (j = 0; j < theSpecificRoomAdded.Items.Count; j++)
            {
                // Each room is read by selecting it and taking the list box's Text, so the
                // selection ends on the last room.
                theSpecificRoomAdded.SelectedIndex = j;
                slot = theSpecificRoomAdded.Text;
                excludedRoom.Add(slot);
            }

            this.DialogResult = DialogResult.OK;
            Close();
        }


        /// <summary>
        /// Column 0's header, whatever it is, becomes 'All Slots', and each later column header
        /// becomes one slot choice. Example: columns (X, 9am, 10am) yield All Slots, 9am, 10am.
        /// </summary>
        private void SpecificDay_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SpecificSlot.Items.Clear();
            int index = SpecificDay.SelectedIndex; 

            // With an empty availableDayList nothing is loaded and Add stays disabled.
            if (availableDayList.Count > 0)
            {
                ListView table = (ListView)availableDayList[index];

                for (int i = 0; i < table.Columns.Count; i++)
                {
                    if (i == 0)
                        SpecificSlot.Items.Add("All Slots");
                    else
                        SpecificSlot.Items.Add(table.Columns[i].Text);
                }
                if (SpecificSlot.Items.Count > 0)
                    SpecificSlot.SelectedIndex = 0;
                AddBtn.Enabled = true;
            }
        }

        private void AddBtn_Click(object sender, System.EventArgs e)
        {
            if (AddBtn.Text.Equals("Add"))
                AddSlot(SpecificDay.Text, SpecificSlot.Text);
        }

        /// <summary>
        /// Only group header rows can match day, since continuation rows have a blank Day cell, so
        /// the loop finds the day's header, handles one of four cases and stops; a day with no
        /// header is appended as a new group.
        /// </summary>
        private void AddSlot(string day, string slot)
        {
            // Stays true only when no row for this day exists, which triggers the append at the
            // end.
            bool isExists = true;
            ListViewItem lvwitem = new ListViewItem(day);
            lvwitem.SubItems.Add(slot);
            string eachDay;
            int i, j;

            for (i = 0; i < SpecificSlotList.Items.Count; i++)
            {
                eachDay = SpecificSlotList.Items[i].Text;
                if (lvwitem.Text.Equals(eachDay))
                {
                    // A day already holding All Slots accepts nothing more.
                    if (SpecificSlotList.Items[i].SubItems[1].Text.Equals("All Slots"))
                        MessageBox.Show("All the slots in the day has been included.",
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    else if (lvwitem.SubItems[1].Text.Equals("All Slots"))
                    {
                        // Adding All Slots to a day with specific slots replaces the whole group
                        // once the user confirms.
                        DialogResult dg = MessageBox.Show("Some slots on the same day has been detected. " + 
                            "These slots will be remove in order to add the constraint for All Slots.\nDo you want to proceed?", 
                            "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);     
                        if (dg == DialogResult.Yes)
                        {
                            // Removing row j shifts the next row into position j, so removal
                            // repeats at j while that row is a blank-day continuation; the new All
                            // Slots row then goes to the end as a fresh header.
                            j = i;
                            SpecificSlotList.Items[j].Remove();
                            while (j < SpecificSlotList.Items.Count && SpecificSlotList.Items[j].Text.Equals(""))
                            {
                                SpecificSlotList.Items[j].Remove();
                            }
                            SpecificSlotList.Items.Add(lvwitem);
                        }
                    }
                        
                    else if (lvwitem.SubItems[1].Text.Equals(SpecificSlotList.Items[i].SubItems[1].Text))
                        MessageBox.Show("The time slot already included in the list.", 
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    else
                    {
                        // Any other slot joins the group as a continuation row with a blank Day
                        // cell.
                        lvwitem.Text = "";
                        if (i == SpecificSlotList.Items.Count - 1)
                            SpecificSlotList.Items.Add(lvwitem);
                        else
                        {
                            // Scans the continuation rows after the header, stopping at another
                            // group's row or at a matching slot; stopping on a blank-day row means
                            // a duplicate. Example: rows (Mon, 9am), ('', 10am), (Tue, 9am);
                            // adding Mon 11am passes j=1, stops at j=2 (Tue) and inserts at 1,
                            // giving (Mon, 9am), ('', 11am), ('', 10am), (Tue, 9am).
                            j = i + 1;
                            while (j < SpecificSlotList.Items.Count && lvwitem.Text.Equals(SpecificSlotList.Items[j].Text) 
                                && !lvwitem.SubItems[1].Text.Equals(SpecificSlotList.Items[j].SubItems[1].Text))
                            {
                                j++;
                            }

                            if (j < SpecificSlotList.Items.Count && SpecificSlotList.Items[j].Text.Equals(""))
                                MessageBox.Show("The time slot already included in the list.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            else
                                SpecificSlotList.Items.Insert(i + 1, lvwitem);
                        }
                    }
                    // Only the first header with this day's name is handled.
                    isExists = false;
                    break;
                }

            }

            if (isExists)
                SpecificSlotList.Items.Add(lvwitem);
        }

        /// <summary>
        /// Returns focus to the list, where Delete key presses reach DeleteSlotKeyUp.
        /// </summary>
        private void DeleteBtn_Click(object sender, System.EventArgs e)
        {
            SpecificSlotList.Focus();
            DeleteSlot(true, null);
        }

		private void DeleteSlotKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode.Equals(Keys.Delete))
			{
                Cursor.Current = Cursors.WaitCursor;
				DeleteSlot(true, null);
                Cursor.Current = Cursors.Default;
			}
		}

        /// <summary>
        /// Deletes alvwitem, or else the first selected row. With isDisplay false there is no
        /// confirmation and no whole-day removal, since isAll is set only while asking.
        /// </summary>
        private void DeleteSlot(bool isDisplay, ListViewItem alvwitem)
        {
            int i = 0, selectedIndex;
            int total = SpecificSlotList.Items.Count;
            // A row in no list has Index -1, so with no selection and no alvwitem nothing happens.
            ListViewItem lvwitem = new ListViewItem("");

            if (alvwitem == null)
            {
                for (i = 0; i < total; i++)
                {
                    if (SpecificSlotList.Items[i].Selected)
                    {
                        lvwitem = SpecificSlotList.Items[i];
                        break;
                    }
                }
            }

            else
                lvwitem = alvwitem;

            if (lvwitem.Index != -1)
            {
                int ret;
                string mesg;
                string tbd = "";
                bool isAll = false;

                if (isDisplay)
                {
                    if (!lvwitem.SubItems[1].Text.Equals("All Slots"))
                        mesg = "Are you sure you would like to delete this slot?";

                    else
                    {
                        mesg = "Deleting All Slots will also remove all the excluded slots of the day." + 
                            "\nAre you sure you would like to proceed?";
                        isAll = true;
                        tbd = lvwitem.Text;
                    }
                    
                    ret = (int)MessageBox.Show(mesg, "Delete Specific Slot",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                }
                else
                    ret = (int)DialogResult.Yes;

                if (ret == (int)DialogResult.Yes)
                {
                    selectedIndex = lvwitem.Index;
                    // When a header with continuation rows is removed, the next row inherits the
                    // day name. Example: deleting (Mon, 9am) from (Mon, 9am), ('', 10am) leaves
                    // (Mon, 10am).
                    if (!lvwitem.Text.Equals("") && selectedIndex + 1 < SpecificSlotList.Items.Count && SpecificSlotList.Items[selectedIndex + 1].Text.Equals(""))
                    {
                        SpecificSlotList.Items[selectedIndex + 1].Text = lvwitem.Text;
                    }
                    lvwitem.Remove();

                    // Keeps removing at the same index while that row carries the day name,
                    // promoting each following continuation row first, so every row of the day
                    // goes.
                    if (isAll)
                    {
                        while (selectedIndex < SpecificSlotList.Items.Count && tbd.Equals(SpecificSlotList.Items[selectedIndex].Text))
                        {
                            if (selectedIndex + 1 < SpecificSlotList.Items.Count && SpecificSlotList.Items[selectedIndex + 1].Text.Equals(""))
                            {
                                SpecificSlotList.Items[selectedIndex + 1].Text = SpecificSlotList.Items[selectedIndex].Text;
                            }
                            SpecificSlotList.Items[selectedIndex].Remove();
                        }
                    }


                    // Selects the row now at the deleted position, or the new last row if the
                    // deleted one was last; an emptied list gets no selection.
                    if (selectedIndex < SpecificSlotList.Items.Count)
                        SpecificSlotList.Items[selectedIndex].Selected = true;
                    else
                    {
                        if (SpecificSlotList.Items.Count > 0)
                            SpecificSlotList.Items[selectedIndex - 1].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the '&gt;' button: moves the selected available room across and selects its
        /// neighbour; moving the only remaining room sets the index to -1.
        /// </summary>
        private void button4_Click(object sender, System.EventArgs e)
        {
            int selectedIndex = theSpecificRoom.SelectedIndex;

            if (selectedIndex != -1)
            {
                string roomname = theSpecificRoom.Text;
                theSpecificRoomAdded.Items.Add(roomname);
                theSpecificRoom.Items.RemoveAt(selectedIndex);

                if (selectedIndex < theSpecificRoom.Items.Count)
                    theSpecificRoom.SelectedIndex = selectedIndex;
                else
                    theSpecificRoom.SelectedIndex = selectedIndex - 1;
            }
        }

        /// <summary>
        /// Handles the '&gt;&gt;' button: copies each available room by selecting it and reading
        /// Text, then empties the source list.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < theSpecificRoom.Items.Count; i++)
            {
                theSpecificRoom.SelectedIndex = i;
                string roomname = theSpecificRoom.Text;
                theSpecificRoomAdded.Items.Add(roomname);
            }

            theSpecificRoom.Items.Clear();
        }

        /// <summary>
        /// Handles the '&lt;' button: moves one chosen room back to the available list.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            int selectedIndex = theSpecificRoomAdded.SelectedIndex;

            if (selectedIndex != -1)
            {
                string roomname = theSpecificRoomAdded.Text;
                theSpecificRoom.Items.Add(roomname);
                theSpecificRoomAdded.Items.RemoveAt(selectedIndex);

                if (selectedIndex < theSpecificRoomAdded.Items.Count)
                    theSpecificRoomAdded.SelectedIndex = selectedIndex;
                else
                    theSpecificRoomAdded.SelectedIndex = selectedIndex - 1;
            }
        }

        /// <summary>
        /// Handles the '&lt;&lt;' button: returns every chosen room to the available list.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < theSpecificRoomAdded.Items.Count; i++)
            {
                theSpecificRoomAdded.SelectedIndex = i;
                string roomname = theSpecificRoomAdded.Text;
                theSpecificRoom.Items.Add(roomname);
            }

            theSpecificRoomAdded.Items.Clear();
        }

        /// <summary>
        /// The mode OK reports comes from excludeSlot.Checked, not from these captions.
        /// </summary>
        private void ExSlotBtn_Click(string name)
        {
            this.Text = "Custom " + name + " Slot";
            OKBtn.Text = name; 
            SpecificTimeGroup.Text = "Specific Time to " + name;
            SpecificRoomGroup.Text = "Specific Room to " + name;
        }

        private void excludeSlot_CheckedChanged(object sender, EventArgs e)
        {
            ExSlotBtn_Click("Exclude");
        }

        private void includeSlot_CheckedChanged(object sender, EventArgs e)
        {
            ExSlotBtn_Click("Include");
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// The component container is disposed only on an explicit Dispose call, not during
			// finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.CancelBtn = new System.Windows.Forms.Button();
            this.OKBtn = new System.Windows.Forms.Button();
            this.SpecificTimeGroup = new System.Windows.Forms.GroupBox();
            this.DeleteBtn = new System.Windows.Forms.Button();
            this.SpecificSlotList = new System.Windows.Forms.ListView();
            this.Day = new System.Windows.Forms.ColumnHeader();
            this.TimeSlot = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SpecificSlot = new System.Windows.Forms.ComboBox();
            this.SpecificDay = new System.Windows.Forms.ComboBox();
            this.AddBtn = new System.Windows.Forms.Button();
            this.SpecificRoomGroup = new System.Windows.Forms.GroupBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.theSpecificRoomAdded = new System.Windows.Forms.ListBox();
            this.theSpecificRoom = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.excludeSlot = new System.Windows.Forms.RadioButton();
            this.includeSlot = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SpecificTimeGroup.SuspendLayout();
            this.SpecificRoomGroup.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(544, 394);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(80, 24);
            this.CancelBtn.TabIndex = 3;
            this.CancelBtn.Text = "Cancel";
            // 
            // OKBtn
            // 
            this.OKBtn.Location = new System.Drawing.Point(632, 394);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(80, 24);
            this.OKBtn.TabIndex = 2;
            this.OKBtn.Text = "Exclude";
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // SpecificTimeGroup
            // 
            this.SpecificTimeGroup.Controls.Add(this.DeleteBtn);
            this.SpecificTimeGroup.Controls.Add(this.SpecificSlotList);
            this.SpecificTimeGroup.Controls.Add(this.label2);
            this.SpecificTimeGroup.Controls.Add(this.label1);
            this.SpecificTimeGroup.Controls.Add(this.SpecificSlot);
            this.SpecificTimeGroup.Controls.Add(this.SpecificDay);
            this.SpecificTimeGroup.Controls.Add(this.AddBtn);
            this.SpecificTimeGroup.Location = new System.Drawing.Point(12, 69);
            this.SpecificTimeGroup.Name = "SpecificTimeGroup";
            this.SpecificTimeGroup.Size = new System.Drawing.Size(344, 319);
            this.SpecificTimeGroup.TabIndex = 5;
            this.SpecificTimeGroup.TabStop = false;
            this.SpecificTimeGroup.Text = "Specific Slots to Exclude";
            // 
            // DeleteBtn
            // 
            this.DeleteBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DeleteBtn.Location = new System.Drawing.Point(216, 284);
            this.DeleteBtn.Name = "button5";
            this.DeleteBtn.Size = new System.Drawing.Size(56, 24);
            this.DeleteBtn.TabIndex = 43;
            this.DeleteBtn.Text = "Delete";
            this.DeleteBtn.Click += new System.EventHandler(this.DeleteBtn_Click);
            // 
            // SpecificSlotList
            // 
            this.SpecificSlotList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Day,
            this.TimeSlot});
            this.SpecificSlotList.FullRowSelect = true;
            this.SpecificSlotList.GridLines = true;
            this.SpecificSlotList.Location = new System.Drawing.Point(8, 67);
            this.SpecificSlotList.Name = "SpecificSlotList";
            this.SpecificSlotList.Size = new System.Drawing.Size(328, 211);
            this.SpecificSlotList.TabIndex = 9;
            this.SpecificSlotList.UseCompatibleStateImageBehavior = false;
            this.SpecificSlotList.View = System.Windows.Forms.View.Details;
            this.SpecificSlotList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DeleteSlotKeyUp);
            // 
            // Day
            // 
            this.Day.Text = "Day";
            this.Day.Width = 130;
            // 
            // TimeSlot
            // 
            this.TimeSlot.Text = "Time Slot";
            this.TimeSlot.Width = 170;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 7;
            this.label2.Text = "Day";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "Time Slot";
            // 
            // SpecificSlot
            // 
            this.SpecificSlot.Location = new System.Drawing.Point(88, 40);
            this.SpecificSlot.Name = "SpecificSlot";
            this.SpecificSlot.Size = new System.Drawing.Size(248, 21);
            this.SpecificSlot.TabIndex = 5;
            // 
            // SpecificDay
            // 
            this.SpecificDay.Location = new System.Drawing.Point(88, 16);
            this.SpecificDay.Name = "SpecificDay";
            this.SpecificDay.Size = new System.Drawing.Size(248, 21);
            this.SpecificDay.TabIndex = 8;
            this.SpecificDay.SelectedIndexChanged += new System.EventHandler(this.SpecificDay_SelectedIndexChanged);
            // 
            // AddBtn
            // 
            this.AddBtn.Enabled = false;
            this.AddBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AddBtn.Location = new System.Drawing.Point(280, 284);
            this.AddBtn.Name = "AddBtn";
            this.AddBtn.Size = new System.Drawing.Size(56, 24);
            this.AddBtn.TabIndex = 42;
            this.AddBtn.Text = "Add";
            this.AddBtn.Click += new System.EventHandler(this.AddBtn_Click);
            // 
            // SpecificRoomGroup
            // 
            this.SpecificRoomGroup.Controls.Add(this.button4);
            this.SpecificRoomGroup.Controls.Add(this.button3);
            this.SpecificRoomGroup.Controls.Add(this.button2);
            this.SpecificRoomGroup.Controls.Add(this.button1);
            this.SpecificRoomGroup.Controls.Add(this.theSpecificRoomAdded);
            this.SpecificRoomGroup.Controls.Add(this.theSpecificRoom);
            this.SpecificRoomGroup.Controls.Add(this.label4);
            this.SpecificRoomGroup.Controls.Add(this.label3);
            this.SpecificRoomGroup.Location = new System.Drawing.Point(368, 69);
            this.SpecificRoomGroup.Name = "SpecificRoomGroup";
            this.SpecificRoomGroup.Size = new System.Drawing.Size(344, 319);
            this.SpecificRoomGroup.TabIndex = 10;
            this.SpecificRoomGroup.TabStop = false;
            this.SpecificRoomGroup.Text = "Specific Rooms to Exclude";
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.Location = new System.Drawing.Point(160, 158);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(24, 16);
            this.button4.TabIndex = 21;
            this.button4.Text = ">>";
            this.button4.Click += new System.EventHandler(this.button1_Click);
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(160, 198);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(24, 16);
            this.button3.TabIndex = 20;
            this.button3.Text = "<<";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(160, 182);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(24, 16);
            this.button2.TabIndex = 19;
            this.button2.Text = "<";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(160, 142);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 16);
            this.button1.TabIndex = 18;
            this.button1.Text = ">";
            this.button1.Click += new System.EventHandler(this.button4_Click);
            // 
            // theSpecificRoomAdded
            // 
            this.theSpecificRoomAdded.Location = new System.Drawing.Point(194, 40);
            this.theSpecificRoomAdded.Name = "theSpecificRoomAdded";
            this.theSpecificRoomAdded.Size = new System.Drawing.Size(144, 264);
            this.theSpecificRoomAdded.Sorted = true;
            this.theSpecificRoomAdded.TabIndex = 17;
            // 
            // theSpecificRoom
            // 
            this.theSpecificRoom.Location = new System.Drawing.Point(10, 40);
            this.theSpecificRoom.Name = "theSpecificRoom";
            this.theSpecificRoom.Size = new System.Drawing.Size(144, 264);
            this.theSpecificRoom.Sorted = true;
            this.theSpecificRoom.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 16);
            this.label4.TabIndex = 15;
            this.label4.Text = "Available Room List";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(186, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 16);
            this.label3.TabIndex = 7;
            this.label3.Text = "Selected Room";
            // 
            // excludeSlot
            // 
            this.excludeSlot.AutoSize = true;
            this.excludeSlot.Checked = true;
            this.excludeSlot.Location = new System.Drawing.Point(22, 20);
            this.excludeSlot.Name = "excludeSlot";
            this.excludeSlot.Size = new System.Drawing.Size(84, 17);
            this.excludeSlot.TabIndex = 47;
            this.excludeSlot.TabStop = true;
            this.excludeSlot.Text = "Exclude Slot";
            this.excludeSlot.UseVisualStyleBackColor = true;
            this.excludeSlot.CheckedChanged += new System.EventHandler(this.excludeSlot_CheckedChanged);
            // 
            // includeSlot
            // 
            this.includeSlot.AutoSize = true;
            this.includeSlot.Location = new System.Drawing.Point(165, 20);
            this.includeSlot.Name = "includeSlot";
            this.includeSlot.Size = new System.Drawing.Size(81, 17);
            this.includeSlot.TabIndex = 46;
            this.includeSlot.Text = "Include Slot";
            this.includeSlot.UseVisualStyleBackColor = true;
            this.includeSlot.CheckedChanged += new System.EventHandler(this.includeSlot_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.excludeSlot);
            this.groupBox1.Controls.Add(this.includeSlot);
            this.groupBox1.Location = new System.Drawing.Point(12, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(700, 53);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Options";
            // 
            // frmCustomExclude
            // 
            this.AcceptButton = this.OKBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(724, 430);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.SpecificRoomGroup);
            this.Controls.Add(this.SpecificTimeGroup);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OKBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCustomExclude";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Custom Exclude Slot";
            this.SpecificTimeGroup.ResumeLayout(false);
            this.SpecificRoomGroup.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
