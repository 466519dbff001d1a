/*
 * Shows one row per weekly meeting of every section in the section list, with its slot or "Not
 * Assigned", filtered by the Show box. The constructor and every change of the box clear the list
 * and rebuild it by walking the sections from FirstNode through nextNode. Each meeting goes
 * through an AddToListView overload, which drops the rows the filter excludes. The form builds the
 * full view, where every row repeats its course and is numbered by its place among the shown rows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Scheduler
{
public class frmFailureList : System.Windows.Forms.Form
{
	private System.Windows.Forms.ListView FailureList;
	private System.Windows.Forms.ColumnHeader columnHeader1;
	private System.Windows.Forms.ColumnHeader columnHeader2;
	private System.Windows.Forms.ColumnHeader columnHeader3;
	private System.Windows.Forms.ColumnHeader columnHeader5;
	private System.Windows.Forms.ColumnHeader columnHeader6;
	private System.Windows.Forms.ColumnHeader columnHeader7;
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;
    private ColumnHeader columnHeader4;

    private clsSectionList SectionList;
    private Label label1;
    private ComboBox ShowType;

	public frmFailureList(clsSectionList aList)
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
         
        SectionList = aList;
        showLists(false);
        
		resizeComponents();
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null) 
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
            this.FailureList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.ShowType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // FailureList
            // 
            this.FailureList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.FailureList.FullRowSelect = true;
            this.FailureList.GridLines = true;
            this.FailureList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.FailureList.Location = new System.Drawing.Point(8, 32);
            this.FailureList.MultiSelect = false;
            this.FailureList.Name = "FailureList";
            this.FailureList.Size = new System.Drawing.Size(608, 416);
            this.FailureList.TabIndex = 6;
            this.FailureList.UseCompatibleStateImageBehavior = false;
            this.FailureList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Code";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Course Name";
            this.columnHeader3.Width = 140;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Section";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Total Frequency";
            this.columnHeader5.Width = 90;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Frequency";
            this.columnHeader6.Width = 100;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Slot";
            this.columnHeader7.Width = 120;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 23);
            this.label1.TabIndex = 7;
            this.label1.Text = "Show";
            // 
            // ShowType
            // 
            this.ShowType.Items.AddRange(new object[] {
            "All",
            "Not Assigned",
            "Assigned"});
            this.ShowType.Location = new System.Drawing.Point(48, 8);
            this.ShowType.Name = "ShowType";
            this.ShowType.Size = new System.Drawing.Size(121, 21);
            this.ShowType.TabIndex = 8;
            this.ShowType.Text = "All";
            this.ShowType.SelectedIndexChanged += new System.EventHandler(this.ShowType_SelectedIndexChanged);
            // 
            // frmFailureList
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(632, 454);
            this.Controls.Add(this.ShowType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.FailureList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmFailureList";
            this.Text = "Course List";
            this.ResumeLayout(false);

	}
	#endregion
   
	/// <summary>
	/// Sizes the list from the form's outer size, leaving room for the border and the Show row
	/// above it; only the constructor calls it.
	/// </summary>
	private void resizeComponents()
	{
        FailureList.Size = new Size(Size.Width - 23, Size.Height - 70);	
	}

    private void  showLists(bool simplifyView)
    {
        FailureList.Items.Clear();
        refreshFailureList(simplifyView);
    }

    /// <summary>
    /// simplifyView false gives every row its course code, name and number. True numbers courses
    /// instead: the first section, and any section whose course code differs from the previous
    /// section's, shows code, name and a fresh number on each meeting row, while later sections of
    /// the same course leave them blank. Sections A1 (2 meetings), A2 (1) and B1 (1) give rows
    /// numbered 1, 2, blank, 3.
    /// </summary>
    private void refreshFailureList(bool simplifyView)
    {
        clsSection anode = SectionList.FirstNode();
        clsSection oldnode = null;
        int counter = 1;
        while (anode != null)
        {
            // i is the 0-based meeting, matched to the i-th slot in AddToListView.
            for (int i = 0; i < anode.frequencyPerWeek; i++)
            {
                if (!simplifyView)
                {
                    AddToListView(anode, true, i);
                    counter++;
                }
                else
                {
                    if (oldnode == null)
                    {
                        AddToListView(anode, true, counter, true, i);
                        // counter advances even when the filter drops the row, so the shown
                        // numbers can skip.
                        counter++;
                    }
                    else
                    {
                        if (anode.CourseCode.CompareTo(oldnode.CourseCode) == 0)
                        {
                            AddToListView(anode, false, counter, false, i);
                        }
                        else
                        {
                            AddToListView(anode, true, counter, true, i);
                            counter++;
                        }
                    }
                }
            }
            // oldnode changes only after all of a section's meetings, so the course comparison is
            // always with the previous section, not the previous row.
            oldnode = anode;
            anode = anode.nextNode;
        }
    }

    /// <summary>
    /// The number is the count of rows already shown plus one, so hidden rows leave no gaps. The
    /// i-th meeting takes the i-th slot; a section with no slots, or fewer slots than meetings,
    /// shows "Not Assigned" for the rest.
    /// </summary>
    public void  AddToListView(clsSection aNode, bool viewType, int theFrequency)
    {
        int no = FailureList.Items.Count + 1;
        bool addX = true;

        ListViewItem Eachrow = new ListViewItem(no.ToString(), 0);
        string slot = "";
        if (aNode.theSlot.Count > 0 && theFrequency < aNode.theSlot.Count)
            slot = aNode.theSlot[theFrequency].ToString();
        else
            slot = "Not Assigned";

        // Show index 1 keeps only unassigned meetings and index 2 only assigned ones; any other
        // index, including no selection, keeps every row.
        if (ShowType.SelectedIndex == 1 && !slot.Equals("Not Assigned"))
        {
            addX = false;
        }
        if (ShowType.SelectedIndex == 2 && slot.Equals("Not Assigned"))
        {
            addX = false;
        }



        if (addX)
        {
            if (viewType == true)
            {
                Eachrow.SubItems.Add(aNode.CourseCode);
                Eachrow.SubItems.Add(aNode.CourseName);
            }
            else
            {
                Eachrow.SubItems.Add("");
                Eachrow.SubItems.Add("");
            }

            Eachrow.SubItems.Add(aNode.sectionName);
            Eachrow.SubItems.Add(aNode.frequencyPerWeek.ToString());
            // The meeting number is shown 1-based.
            theFrequency++;
            Eachrow.SubItems.Add(theFrequency.ToString());

            Eachrow.SubItems.Add(slot);
            FailureList.Items.AddRange(new ListViewItem[1] { Eachrow });
        }
    }

	/// <summary>
	/// Builds the same row as the overload above, but the number comes from the caller and is
	/// written only when showCounter is set; viewType false blanks the code and name for follow-on
	/// rows of a course.
	/// </summary>
	public void  AddToListView(clsSection aNode, bool viewType, int counter, bool showCounter, int theFrequency)
    {
        string slot = "";
        bool addX = true;
        if (aNode.theSlot.Count > 0 && theFrequency < aNode.theSlot.Count)
            slot = aNode.theSlot[theFrequency].ToString();
        else
            slot = "Not Assigned";

        if (ShowType.SelectedIndex == 1 && !slot.Equals("Not Assigned"))
        {
            addX = false;
        }
        if (ShowType.SelectedIndex == 2 && slot.Equals("Not Assigned"))
        {
            addX = false;
        }

        if (addX)
        {
            string no = "";
            if (showCounter)
                no = counter.ToString();
            else
                no = "";
            ListViewItem Eachrow = new ListViewItem(no, 0);
            if (viewType == true)
            {
                Eachrow.SubItems.Add(aNode.CourseCode);
                Eachrow.SubItems.Add(aNode.CourseName);
            }
            else
            {
                Eachrow.SubItems.Add("");
                Eachrow.SubItems.Add("");
            }

            Eachrow.SubItems.Add(aNode.sectionName);
            Eachrow.SubItems.Add(aNode.frequencyPerWeek.ToString());
            theFrequency++;
            Eachrow.SubItems.Add(theFrequency.ToString());
            Eachrow.SubItems.Add(slot);
            FailureList.Items.AddRange(new ListViewItem[1] { Eachrow });

        }

	}

    /// <summary>
    /// Rebuilds in the full view under the newly chosen filter.
    /// </summary>
    private void ShowType_SelectedIndexChanged(object sender, EventArgs e)
    {
        showLists(false);
    }
}
}
