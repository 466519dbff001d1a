/*
 * Runs a modal dialog that copies one lecturer's preferences onto lecturers the user picks.
 * DisplayLecturer fills the available list (lecturersList1) from the clsLecturerList, leaving out
 * the source lecturer. Four arrow buttons move items between that list and the selected list
 * (lecturersList2). Every item carries its clsLecturer in Tag, and each move builds a fresh item
 * with the same text and Tag rather than moving the original. On Copy, after a confirmation,
 * clonePreference(sourceLecturer) runs on each selected lecturer and the dialog closes with
 * DialogResult.OK.
 */
namespace Scheduler
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmCopyLecturerPreferences : Form
    {
        private Button cancelBtn;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private IContainer components;
        private Button copyButton;
        private GroupBox groupBox1;
        private Button leftBtn;
        private GroupBox lecturerPreferenceGroup;
        private ListView lecturersList2;
        private Button moveAllLeftBtn;
        private Button moveAllRightBtn;
        private Button moveRightBtn;
        private Label label3;
        private Label leftLabel;
        private Label sourceLbl;
        private ListView lecturersList1;
        /// <summary>
        /// Lecturer whose preferences are copied. It is kept out of both lists and passed to
        /// clonePreference.
        /// </summary>
        private clsLecturer sourceLecturer = null;
        /// <summary>
        /// Linked list walked from FirstNode through nextNode to fill the available list.
        /// </summary>
        private clsLecturerList lecturerList = null;

        /// <summary>
        /// InitializeComponent must run first so that sourceLbl exists. theSource must be non-null
        /// because its name is read immediately.
        /// </summary>
        public frmCopyLecturerPreferences(clsLecturer theSource, clsLecturerList aList)
        {
            this.InitializeComponent();
            this.sourceLecturer = theSource;
            this.lecturerList = aList;
            this.sourceLbl.Text = this.sourceLecturer.getLecturerName();
            this.DisplayLecturer();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both lists have one hidden-header column and disallow multi-select, so the single-move
        /// handlers act on at most one selected item. AcceptButton and CancelButton make Enter run
        /// Copy and make Esc close the dialog with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelBtn = new Button();
            this.copyButton = new Button();
            this.lecturerPreferenceGroup = new GroupBox();
            this.lecturersList2 = new ListView();
            this.leftLabel = new Label();
            this.label3 = new Label();
            this.lecturersList1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.moveRightBtn = new Button();
            this.moveAllLeftBtn = new Button();
            this.leftBtn = new Button();
            this.moveAllRightBtn = new Button();
            this.groupBox1 = new GroupBox();
            this.sourceLbl = new Label();
            this.columnHeader2 = new ColumnHeader();
            this.lecturerPreferenceGroup.SuspendLayout();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.cancelBtn.DialogResult = DialogResult.Cancel;
            this.cancelBtn.Location = new Point(0x1e3, 0x197);
            this.cancelBtn.Name = "CancelBtn";
            this.cancelBtn.Size = new Size(0x48, 0x18);
            this.cancelBtn.TabIndex = 8;
            this.cancelBtn.Text = "Cancel";
            this.copyButton.Location = new Point(0x231, 0x197);
            this.copyButton.Name = "OkBtn";
            this.copyButton.Size = new Size(0x48, 0x18);
            this.copyButton.TabIndex = 7;
            this.copyButton.Text = "Copy";
            this.copyButton.Click += new EventHandler(this.CopyButton_Click);
            this.lecturerPreferenceGroup.Controls.Add(this.lecturersList2);
            this.lecturerPreferenceGroup.Controls.Add(this.leftLabel);
            this.lecturerPreferenceGroup.Controls.Add(this.lecturersList1);
            this.lecturerPreferenceGroup.Controls.Add(this.moveAllLeftBtn);
            this.lecturerPreferenceGroup.Controls.Add(this.moveAllRightBtn);
            this.lecturerPreferenceGroup.Controls.Add(this.leftBtn);
            this.lecturerPreferenceGroup.Controls.Add(this.moveRightBtn);
            this.lecturerPreferenceGroup.Controls.Add(this.label3);
            this.lecturerPreferenceGroup.Location = new Point(12, 0x41);
            this.lecturerPreferenceGroup.Name = "SpecificRoomGroup";
            this.lecturerPreferenceGroup.Size = new Size(0x26b, 0x150);
            this.lecturerPreferenceGroup.TabIndex = 11;
            this.lecturerPreferenceGroup.TabStop = false;
            this.lecturerPreferenceGroup.Text = "Select Lecturers";
            this.lecturersList2.BorderStyle = BorderStyle.FixedSingle;
            this.lecturersList2.Columns.AddRange(new ColumnHeader[] { this.columnHeader2 });
            this.lecturersList2.FullRowSelect = true;
            this.lecturersList2.HeaderStyle = ColumnHeaderStyle.None;
            this.lecturersList2.Location = new Point(0x153, 0x24);
            this.lecturersList2.MultiSelect = false;
            this.lecturersList2.Name = "selectedLecturers";
            this.lecturersList2.Size = new Size(0x10d, 290);
            this.lecturersList2.TabIndex = 0x18;
            this.lecturersList2.UseCompatibleStateImageBehavior = false;
            this.lecturersList2.View = View.Details;
            this.leftLabel.Location = new Point(8, 20);
            this.leftLabel.Name = "label1";
            this.leftLabel.Size = new Size(120, 0x10);
            this.leftLabel.TabIndex = 0x17;
            this.leftLabel.Text = "Available Lecturers";
            this.label3.Location = new Point(0x150, 20);
            this.label3.Name = "label3";
            this.label3.Size = new Size(120, 0x10);
            this.label3.TabIndex = 7;
            this.label3.Text = "Selected Lecturers";
            this.lecturersList1.BorderStyle = BorderStyle.FixedSingle;
            this.lecturersList1.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
            this.lecturersList1.FullRowSelect = true;
            this.lecturersList1.HeaderStyle = ColumnHeaderStyle.None;
            this.lecturersList1.Location = new Point(8, 0x24);
            this.lecturersList1.MultiSelect = false;
            this.lecturersList1.Name = "availableLecturers";
            this.lecturersList1.Size = new Size(0x10d, 290);
            this.lecturersList1.TabIndex = 0x16;
            this.lecturersList1.UseCompatibleStateImageBehavior = false;
            this.lecturersList1.View = View.Details;
            this.columnHeader1.Text = "Available Lecturers";
            this.columnHeader1.Width = 250;
            this.moveRightBtn.Font = new Font("Microsoft Sans Serif", 6f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.moveRightBtn.Location = new Point(0x126, 0x81);
            this.moveRightBtn.Name = "button1";
            this.moveRightBtn.Size = new Size(0x1a, 0x16);
            this.moveRightBtn.TabIndex = 0x12;
            this.moveRightBtn.Text = ">";
            this.moveRightBtn.Click += new EventHandler(this.MoveRight_Click);
            this.moveAllLeftBtn.Font = new Font("Microsoft Sans Serif", 6f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.moveAllLeftBtn.Location = new Point(0x126, 158);
            this.moveAllLeftBtn.Name = "button4";
            this.moveAllLeftBtn.Size = new Size(0x1a, 0x16);
            this.moveAllLeftBtn.TabIndex = 0x15;
            this.moveAllLeftBtn.Text = ">>";
            this.moveAllLeftBtn.Click += new EventHandler(this.MoveAllLeft_Click);
            this.leftBtn.Font = new Font("Microsoft Sans Serif", 6f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.leftBtn.Location = new Point(0x126, 0xb7);
            this.leftBtn.Name = "button2";
            this.leftBtn.Size = new Size(0x1a, 0x16);
            this.leftBtn.TabIndex = 0x13;
            this.leftBtn.Text = "<";
            this.leftBtn.Click += new EventHandler(this.MoveLeft_Click);
            this.moveAllRightBtn.Font = new Font("Microsoft Sans Serif", 6f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.moveAllRightBtn.Location = new Point(0x126, 0xce);
            this.moveAllRightBtn.Name = "button3";
            this.moveAllRightBtn.Size = new Size(0x1a, 0x16);
            this.moveAllRightBtn.TabIndex = 0x14;
            this.moveAllRightBtn.Text = "<<";
            this.moveAllRightBtn.Click += new EventHandler(this.MoveAllRight_Click);
            this.groupBox1.Controls.Add(this.sourceLbl);
            this.groupBox1.Location = new Point(12, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x26b, 0x2d);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Source Lecturer Preference";
            this.sourceLbl.AutoSize = true;
            this.sourceLbl.Location = new Point(8, 20);
            this.sourceLbl.Name = "sourceLbl";
            this.sourceLbl.Size = new Size(0x23, 13);
            this.sourceLbl.TabIndex = 0;
            this.sourceLbl.Text = "label1";
            this.columnHeader2.Text = "Available Lecturers";
            this.columnHeader2.Width = 250;
            this.AcceptButton = this.copyButton;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new Size(0x287, 0x1ab);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lecturerPreferenceGroup);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.copyButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCopyLecturerPreferences";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Copy Lecturer Preferences";
            this.lecturerPreferenceGroup.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        private void DisplayLecturer()
        {
            clsLecturer nextNode = this.lecturerList.FirstNode();
            this.lecturersList1.Focus();
            while (nextNode != null)
            {
                // This is a reference comparison, so only the exact source object is skipped, not
                // another lecturer that shares its name.
                if (nextNode != this.sourceLecturer)
                {
                    ListViewItem item = new ListViewItem(nextNode.getLecturerName(), 0) {
                        Tag = nextNode
                    };
                    ListView.ListViewItemCollection items = this.lecturersList1.Items;
                    ListViewItem[] values = new ListViewItem[] { item };
                    items.AddRange(values);
                }
                nextNode = nextNode.nextNode;
            }
            // Preselects the first lecturer so that '>' works at once without a click.
            if (this.lecturersList1.Items.Count > 0)
            {
                this.lecturersList1.Items[0].Selected = true;
            }
        }

        private void CopyButton_Click(object sender, EventArgs e)
        {
            // With nothing selected, the user is warned, focus returns to the available list, and
            // the dialog stays open.
            if (this.lecturersList2.Items.Count != 0)
            {
                // Answering No leaves the dialog open with both lists unchanged.
                if (MessageBox.Show("Are you sure you want to copy the preferences of " + this.sourceLecturer.getLecturerName() + " to the lecturers in the selected list?", "Create New Timetable", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The Tag cast holds because DisplayLecturer and every move handler build
                    // items with a clsLecturer Tag.
                    for (int i = 0; i < this.lecturersList2.Items.Count; i++)
                    {
                        ((clsLecturer) this.lecturersList2.Items[i].Tag).clonePreference(this.sourceLecturer);
                    }
                    // Setting DialogResult to OK before Close makes ShowDialog return OK to the
                    // caller.
                    base.DialogResult = DialogResult.OK;
                    Cursor.Current = Cursors.Default;
                    this.Close();
                }
            }
            else
            {
                MessageBox.Show("Please select at least one lecturer.", "Create New Timetable", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.lecturersList1.Focus();
            }
        }

        private void MoveRight_Click(object sender, EventArgs e)
        {
            int index = 0;
            int num2 = this.lecturersList1.Items.Count;
            // A detached placeholder item has Index -1, so when nothing is selected the check
            // below skips the move.
            ListViewItem item = new ListViewItem("");
            this.lecturersList1.Focus();
            while (index < num2)
            {
                if (this.lecturersList1.Items[index].Selected)
                {
                    item = this.lecturersList1.Items[index];
                    break;
                }
                index++;
            }
            if (item.Index != -1)
            {
                ListViewItem item2 = new ListViewItem(item.SubItems[0].Text, 0) {
                    Tag = item.Tag
                };
                ListView.ListViewItemCollection items = this.lecturersList2.Items;
                ListViewItem[] values = new ListViewItem[] { item2 };
                items.AddRange(values);
                // The index is captured before Remove, which detaches the item and resets its
                // Index to -1.
                int selectedIndex = item.Index;
                item.Remove();
                // Keeps a selection in place. With items A, B and C, moving B (index 1) slides C
                // to index 1, and C is selected. Moving C (index 2) drops Count to 2, so index 1
                // (B) is selected instead.
                if (selectedIndex < this.lecturersList1.Items.Count)
                {
                    this.lecturersList1.Items[selectedIndex].Selected = true;
                }
                else if (this.lecturersList1.Items.Count > 0)
                {
                    this.lecturersList1.Items[selectedIndex - 1].Selected = true;
                }
            }
        }

        /// <summary>
        /// Wired to the '&gt;&gt;' button, this copies every available item, in order, to the end
        /// of the selected list, then empties the available list.
        /// </summary>
        private void MoveAllLeft_Click(object sender, EventArgs e)
        {
            this.lecturersList2.Focus();
            for (int i = 0; i < this.lecturersList1.Items.Count; i++)
            {
                ListViewItem item = this.lecturersList1.Items[i];
                ListViewItem item2 = new ListViewItem(item.SubItems[0].Text, 0) {
                    Tag = item.Tag
                };
                ListView.ListViewItemCollection items = this.lecturersList2.Items;
                ListViewItem[] values = new ListViewItem[] { item2 };
                items.AddRange(values);
            }
            // Clearing after the loop rather than inside it keeps the loop's indices valid while
            // copying.
            this.lecturersList1.Items.Clear();
            if (this.lecturersList2.Items.Count > 1)
            {
                this.lecturersList2.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Mirrors MoveRight_Click for the '&lt;' button. It moves the one selected item from the
        /// selected list back to the end of the available list and reselects at the same position.
        /// </summary>
        private void MoveLeft_Click(object sender, EventArgs e)
        {
            int index = 0;
            int num2 = this.lecturersList2.Items.Count;
            ListViewItem item = new ListViewItem("");
            this.lecturersList2.Focus();
            while (index < num2)
            {
                if (this.lecturersList2.Items[index].Selected)
                {
                    item = this.lecturersList2.Items[index];
                    break;
                }
                index++;
            }
            if (item.Index != -1)
            {
                ListViewItem item2 = new ListViewItem(item.SubItems[0].Text, 0) {
                    Tag = item.Tag
                };
                ListView.ListViewItemCollection items = this.lecturersList1.Items;
                ListViewItem[] values = new ListViewItem[] { item2 };
                items.AddRange(values);
                int selectedIndex = item.Index;
                item.Remove();
                if (selectedIndex < this.lecturersList2.Items.Count)
                {
                    this.lecturersList2.Items[selectedIndex].Selected = true;
                }
                else if (this.lecturersList2.Items.Count > 0)
                {
                    this.lecturersList2.Items[selectedIndex - 1].Selected = true;
                }
            }
        }

        /// <summary>
        /// Wired to the '&lt;&lt;' button, this moves every item in the selected list back to the
        /// end of the available list.
        /// </summary>
        private void MoveAllRight_Click(object sender, EventArgs e)
        {
            this.lecturersList1.Focus();
            for (int i = 0; i < this.lecturersList2.Items.Count; i++)
            {
                ListViewItem item = this.lecturersList2.Items[i];
                ListViewItem item2 = new ListViewItem(item.SubItems[0].Text, 0) {
                    Tag = item.Tag
                };
                ListView.ListViewItemCollection items = this.lecturersList1.Items;
                ListViewItem[] values = new ListViewItem[] { item2 };
                items.AddRange(values);
            }
            this.lecturersList2.Items.Clear();
            if (this.lecturersList1.Items.Count > 1)
            {
                this.lecturersList1.Items[0].Selected = true;
            }
        }
    }
}
