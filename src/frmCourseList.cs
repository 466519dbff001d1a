/*
 * Lets the user pick one course from those that are neither the course given by theSelectedID nor
 * already among its prerequisites. Displaying queries the Course table, ordered by code or by
 * name, and fills the ListBox. At the same time, theIndexArray records each row's CourseID at the
 * matching position. The sort buttons clear both collections and reload them. The chosen ID is
 * returned in SelectedValue, which stays -1 on cancel.
 */
namespace Scheduler
{
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class frmCourseList : Form
    {
        private Button AddBtn;
        private Button CancelBtn;
        private Label label1;
        private ListBox Courses;
        private IContainer components;
        private OleDbConnection oleDbConnection1;
        private OleDbCommand oleDbSelectCommand1;
        private int numCourse;
        private Button SortCode;
        private Button SortName;
        /// <summary>
        /// False orders by CourseCode and true by CourseName. It starts false, so the first load is
        /// by code.
        /// </summary>
        private bool SortNameVal;
        /// <summary>
        /// Course being edited. It stays 0 when the parameterless constructor is used.
        /// </summary>
        private int theSelectedID;

        /// <summary>
        /// A value of -1 means no course was chosen.
        /// </summary>
        public int SelectedValue = -1;
        /// <summary>
        /// Parallel to Courses.Items: entry i is the CourseID shown at ListBox index i.
        /// </summary>
        private System.Collections.ArrayList theIndexArray = new System.Collections.ArrayList();
        public frmCourseList()
        {
            this.InitializeComponent();
        }

        public frmCourseList(int theSelectedID)
        {
            this.InitializeComponent();
            this.theSelectedID = theSelectedID;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            AppSettingsReader reader = new AppSettingsReader();
            ResourceManager manager = new ResourceManager(typeof(frmCourseList));
            this.AddBtn = new Button();
            this.CancelBtn = new Button();
            this.label1 = new Label();
            this.Courses = new ListBox();
            this.oleDbConnection1 = new OleDbConnection();
            this.oleDbSelectCommand1 = new OleDbCommand();
            this.SortCode = new Button();
            this.SortName = new Button();
            base.SuspendLayout();
            this.AddBtn.DialogResult = DialogResult.OK;
            this.AddBtn.Location = new Point(200, 0x130);
            this.AddBtn.Name = "AddBtn";
            this.AddBtn.Size = new Size(0x40, 0x17);
            this.AddBtn.TabIndex = 0;
            this.AddBtn.Text = "Add";
            this.AddBtn.Click += new EventHandler(this.AddBtn_Click);
            this.CancelBtn.DialogResult = DialogResult.Cancel;
            this.CancelBtn.Location = new Point(0x110, 0x130);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new Size(0x40, 0x17);
            this.CancelBtn.TabIndex = 1;
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.Click += new EventHandler(this.CancelBtn_Click);
            this.label1.BorderStyle = BorderStyle.Fixed3D;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x148, 0x120);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select Course";
            this.Courses.Location = new Point(0x10, 0x38);
            this.Courses.Name = "Courses";
            this.Courses.Size = new Size(0x138, 0xe1);
            this.Courses.TabIndex = 3;
            this.Courses.DoubleClick += new EventHandler(this.Courses_DoubleClick);
            this.oleDbConnection1.ConnectionString = (string)reader.GetValue("oleDbConnection1.ConnectionString", typeof(string));
            this.SortCode.Image = (Image)manager.GetObject("SortCode.Image");
            this.SortCode.ImageAlign = ContentAlignment.MiddleLeft;
            this.SortCode.Location = new Point(0x10, 0x20);
            this.SortCode.Name = "SortCode";
            this.SortCode.Size = new Size(0x60, 0x18);
            this.SortCode.TabIndex = 4;
            this.SortCode.Text = "  Sort By Code";
            this.SortCode.TextAlign = ContentAlignment.MiddleRight;
            this.SortCode.Click += new EventHandler(this.SortCode_Click);
            this.SortName.Image = (Image)manager.GetObject("SortName.Image");
            this.SortName.ImageAlign = ContentAlignment.MiddleLeft;
            this.SortName.Location = new Point(120, 0x20);
            this.SortName.Name = "SortName";
            this.SortName.Size = new Size(0x60, 0x18);
            this.SortName.TabIndex = 5;
            this.SortName.Text = "  Sort By Name";
            this.SortName.TextAlign = ContentAlignment.MiddleRight;
            this.SortName.Click += new EventHandler(this.SortName_Click);
            base.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(0x158, 0x14e);
            this.Controls.AddRange(new Control[] { this.SortName, this.SortCode, this.Courses, this.label1, this.CancelBtn, this.AddBtn });
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCourseList";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Courses List";
            this.TopMost = true;
            this.Load += new EventHandler(this.frmCourseList_Load);
            base.ResumeLayout(false);
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            this.SelectedValue = -1;
            this.Close();
        }

        private void AddBtn_Click(object sender, EventArgs e)
        {
            // Translates the ListBox position into a CourseID through theIndexArray. The button's
            // DialogResult.OK tells the caller that a choice was made.
            this.SelectedValue = (int)this.theIndexArray[this.Courses.SelectedIndex];
            this.Close();
        }

        private void frmCourseList_Load(object sender, EventArgs e)
        {
            this.Displaying();
        }

        private void Displaying()
        {
            int num = 0;
            string str = "";
            string str2 = "";
            string s = "";
            // The connection string comes from the app settings key read in InitializeComponent,
            // and a new connection is opened for each load.
            string connectionString = this.oleDbConnection1.ConnectionString.ToString();
            if (!this.SortNameVal)
            {
                // The two queries differ only in ORDER BY. The subquery drops courses already
                // recorded as prerequisites of theSelectedID, and the last condition drops the
                // course itself.
                s = "SELECT Course.CourseID, Course.CourseCode, Course.CourseName FROM Course where CourseID NOT IN (SELECT PrerequisiteID FROM CoursePrerequisite where CourseID = " + this.theSelectedID.ToString() + ") AND CourseID <> " + this.theSelectedID.ToString() + " ORDER BY Course.CourseCode";
            }
            else
            {
                s = "SELECT Course.CourseID, Course.CourseCode, Course.CourseName FROM Course where CourseID NOT IN (SELECT PrerequisiteID FROM CoursePrerequisite where CourseID = " + this.theSelectedID.ToString() + ") AND CourseID <> " + this.theSelectedID.ToString() + " ORDER BY Course.CourseName";
            }
            OleDbConnection connection = new OleDbConnection(connectionString);
            OleDbCommand command = new OleDbCommand(s, connection);
            connection.Open();
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                num = reader.GetInt32(0);
                str = reader.GetString(1);
                str2 = reader.GetString(2);
                this.theIndexArray.Add(num);
                this.Courses.Items.Add(str + " - " + str2);
                this.numCourse++;
            }
            reader.Close();
            connection.Close();
            // With no rows, Add is disabled, so AddBtn_Click is never reached with an empty list.
            if (this.numCourse > 0)
            {
                this.Courses.SelectedIndex = 0;
            }
            else
            {
                this.AddBtn.Enabled = false;
            }
        }

        private void SortCode_Click(object sender, EventArgs e)
        {
            this.SortNameVal = false;
            this.Courses.Items.Clear();
            this.theIndexArray.Clear();
            this.Displaying();
        }

        private void SortName_Click(object sender, EventArgs e)
        {
            this.SortNameVal = true;
            this.Courses.Items.Clear();
            this.theIndexArray.Clear();
            this.Displaying();
        }

        private void Courses_DoubleClick(object sender, EventArgs e)
        {
            // Ignores double-clicks that land on empty space while nothing is selected.
            if (this.Courses.SelectedIndex < 0)
            {
                return;
            }
            this.AddBtn_Click(this, new EventArgs());
        }
    }
}
