/*
 * A modeless Find dialog that searches the owning schedule form. The kind of search depends on
 * which tab of the schedule's CourseTab is selected. Each search request sends the typed text and
 * the Exact Match setting to frmSchedule. Closing with the Close button or Escape writes the typed
 * text back to the schedule as previousSearchText.
 */
using System;
namespace Scheduler
{
	public class frmFind : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Holds the text of the most recent search, set each time Find is pressed with non-empty
		/// text.
		/// </summary>
		public string FindValue = "";

		private System.Windows.Forms.Button OkBtn;

		private System.Windows.Forms.Button CancelBtn;

		private frmSchedule scheduleDoc;

		private System.Windows.Forms.CheckBox ExactMatch;

		private System.Windows.Forms.TextBox FindText;

		private System.ComponentModel.Container components = null;

		public frmFind(string initialText, frmSchedule aDoc)
		{
			this.InitializeComponent();
			this.FindText.Text = initialText;
			this.scheduleDoc = aDoc;
			this.FindText.Focus();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.OkBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.FindText = new System.Windows.Forms.TextBox();
			this.ExactMatch = new System.Windows.Forms.CheckBox();
			base.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 24);
			this.label1.TabIndex = 0;
			this.label1.Text = "Find:";
			this.OkBtn.Location = new System.Drawing.Point(272, 48);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(72, 24);
			this.OkBtn.TabIndex = 1;
			this.OkBtn.Text = "Find";
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(192, 48);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(72, 24);
			this.CancelBtn.TabIndex = 2;
			this.CancelBtn.Text = "Close";
			this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
			this.FindText.Location = new System.Drawing.Point(40, 8);
			this.FindText.Name = "FindText";
			this.FindText.Size = new System.Drawing.Size(304, 20);
			this.FindText.TabIndex = 1;
			this.ExactMatch.Location = new System.Drawing.Point(40, 32);
			this.ExactMatch.Name = "ExactMatch";
			this.ExactMatch.Size = new System.Drawing.Size(104, 24);
			this.ExactMatch.TabIndex = 3;
			this.ExactMatch.Text = "Exact Match";
			base.AcceptButton = this.OkBtn;
			base.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			base.CancelButton = this.CancelBtn;
			base.ClientSize = new System.Drawing.Size(354, 80);
			base.Controls.Add(this.ExactMatch);
			base.Controls.Add(this.FindText);
			base.Controls.Add(this.CancelBtn);
			base.Controls.Add(this.OkBtn);
			base.Controls.Add(this.label1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			base.Name = "frmFind";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Find";
			base.TopMost = true;
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmFind_KeyUp);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void OkBtn_Click(object sender, EventArgs e)
		{
			// Starts true so that tab index 3, which runs no search, never shows the "not found"
			// message.
			bool flag = true;
			string text = "";
			if (this.FindText.Text.Equals(""))
			{
				System.Windows.Forms.MessageBox.Show("Please Enter Search Text", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				return;
			}
			int selectedIndex = this.scheduleDoc.CourseTab.SelectedIndex;
			this.FindValue = this.FindText.Text;
			// After the first search the button reads "Find Next" for the rest of the dialog's
			// life.
			this.OkBtn.Text = "Find Next";
			this.scheduleDoc.Select();
			// Tabs 0 to 2 search courses and pass the tab index through; index 3 does nothing; any
			// other index searches lecturers.
			if (selectedIndex == 0 || selectedIndex == 1 || selectedIndex == 2)
			{
				flag = this.scheduleDoc.FindCourseInSectionList(this.FindValue, selectedIndex, this.ExactMatch.Checked);
				text = "course";
			}
			else if (selectedIndex != 3)
			{
				flag = this.scheduleDoc.FindLecturer(this.FindValue, this.ExactMatch.Checked);
				text = "lecturer";
			}
			if (!flag)
			{
				// This dialog is TopMost, so it is lowered while the message box is up and raised
				// again afterwards, keeping the message box from being covered.
				base.TopMost = false;
				System.Windows.Forms.MessageBox.Show("The " + text + " you are looking for cannot be found.", "Not found", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				base.TopMost = true;
			}
		}

		private void CancelBtn_Click(object sender, EventArgs e)
		{
			// Hands the text back to the schedule form before closing.
			this.scheduleDoc.previousSearchText = this.FindText.Text;
			base.Close();
		}

		private void frmFind_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode.Equals(System.Windows.Forms.Keys.Escape))
			{
				this.scheduleDoc.previousSearchText = this.FindText.Text;
				base.Close();
			}
		}
	}
}
