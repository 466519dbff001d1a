/*
 * A room type editor backed by the RoomType table through OleDb. The connection string comes from
 * the application settings key oleDbConnection1.ConnectionString. The list box mirrors the table,
 * with the reserved "-Any Type-" entry pinned to the top and protected from edit and delete. The
 * Add button either inserts or, while isEditing is set, renames the selected entry. Edit mode
 * starts from the Edit button or a double-click and ends after an update, Cancel, Escape or any
 * selection change. Each database operation opens and closes its own connection built from the
 * stored string.
 */
using System;
namespace Scheduler
{
	public class frmRoomType : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox TypeList;

		private System.Windows.Forms.Button OkBtn;

		/// <summary>
		/// The reserved type name: it is placed first on load, and deleting or editing it is
		/// refused.
		/// </summary>
		private string anyTypeName = "-Any Type-";

		private System.Windows.Forms.TextBox NewTypeTxt;

		/// <summary>
		/// While true, the Add button (labelled "Update") renames the selected item instead of
		/// inserting.
		/// </summary>
		private bool isEditing = false;

		private System.Windows.Forms.Button CancelBtn;

		private System.Windows.Forms.Button EditBtn;

		private System.Windows.Forms.Button DeleteBtn;

		private System.Windows.Forms.Button AddBtn;

		/// <summary>
		/// Used only to carry the connection string; queries run on fresh connections created from
		/// it.
		/// </summary>
		private System.Data.OleDb.OleDbConnection oleDbConnection1;

		private System.ComponentModel.Container components = null;

		public frmRoomType()
		{
			this.InitializeComponent();
			this.LoadRoomTypes();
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
			System.Configuration.AppSettingsReader appSettingsReader = new System.Configuration.AppSettingsReader();
			this.TypeList = new System.Windows.Forms.ListBox();
			this.OkBtn = new System.Windows.Forms.Button();
			this.NewTypeTxt = new System.Windows.Forms.TextBox();
			this.EditBtn = new System.Windows.Forms.Button();
			this.DeleteBtn = new System.Windows.Forms.Button();
			this.AddBtn = new System.Windows.Forms.Button();
			this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
			this.CancelBtn = new System.Windows.Forms.Button();
			base.SuspendLayout();
			this.TypeList.Location = new System.Drawing.Point(8, 8);
			this.TypeList.Name = "TypeList";
			this.TypeList.Size = new System.Drawing.Size(232, 160);
			this.TypeList.TabIndex = 0;
			this.TypeList.DoubleClick += new System.EventHandler(this.TypeList_DoubleClick);
			this.TypeList.SelectedIndexChanged += new System.EventHandler(this.TypeList_SelectedIndexChanged);
			this.TypeList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TypeList_KeyUp);
			this.OkBtn.Location = new System.Drawing.Point(248, 8);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(64, 24);
			this.OkBtn.TabIndex = 1;
			this.OkBtn.Text = "Close";
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			this.NewTypeTxt.Location = new System.Drawing.Point(8, 176);
			this.NewTypeTxt.Name = "NewTypeTxt";
			this.NewTypeTxt.Size = new System.Drawing.Size(232, 20);
			this.NewTypeTxt.TabIndex = 2;
			this.NewTypeTxt.Enter += new System.EventHandler(this.NewTypeTxt_Enter);
			this.NewTypeTxt.TextChanged += new System.EventHandler(this.NewTypeTxt_TextChanged);
			this.EditBtn.Location = new System.Drawing.Point(248, 40);
			this.EditBtn.Name = "EditBtn";
			this.EditBtn.Size = new System.Drawing.Size(64, 24);
			this.EditBtn.TabIndex = 3;
			this.EditBtn.Text = "Edit";
			this.EditBtn.Click += new System.EventHandler(this.EditBtn_Click);
			this.DeleteBtn.Location = new System.Drawing.Point(248, 72);
			this.DeleteBtn.Name = "DeleteBtn";
			this.DeleteBtn.Size = new System.Drawing.Size(64, 24);
			this.DeleteBtn.TabIndex = 4;
			this.DeleteBtn.Text = "Delete";
			this.DeleteBtn.Click += new System.EventHandler(this.DeleteBtn_Click);
			this.AddBtn.Location = new System.Drawing.Point(248, 176);
			this.AddBtn.Name = "AddBtn";
			this.AddBtn.Size = new System.Drawing.Size(64, 24);
			this.AddBtn.TabIndex = 5;
			this.AddBtn.Text = "Add";
			this.AddBtn.Click += new System.EventHandler(this.AddBtn_Click);
			this.oleDbConnection1.ConnectionString = (string)appSettingsReader.GetValue("oleDbConnection1.ConnectionString", typeof(string));
			this.CancelBtn.Location = new System.Drawing.Point(248, 144);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(64, 24);
			this.CancelBtn.TabIndex = 6;
			this.CancelBtn.Text = "Cancel";
			this.CancelBtn.Visible = false;
			this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
			base.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			base.ClientSize = new System.Drawing.Size(320, 206);
			base.Controls.Add(this.CancelBtn);
			base.Controls.Add(this.AddBtn);
			base.Controls.Add(this.DeleteBtn);
			base.Controls.Add(this.EditBtn);
			base.Controls.Add(this.NewTypeTxt);
			base.Controls.Add(this.OkBtn);
			base.Controls.Add(this.TypeList);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			base.Name = "frmRoomType";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Room Type Management";
			base.TopMost = true;
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void LoadRoomTypes()
		{
			string text = "";
			string connectionString = this.oleDbConnection1.ConnectionString.ToString();
			string cmdText = "SELECT * FROM RoomType ORDER BY RoomType";
			System.Data.OleDb.OleDbConnection oleDbConnection = new System.Data.OleDb.OleDbConnection(connectionString);
			System.Data.OleDb.OleDbCommand oleDbCommand = new System.Data.OleDb.OleDbCommand(cmdText, oleDbConnection);
			oleDbConnection.Open();
			System.Data.OleDb.OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
			while (oleDbDataReader.Read())
			{
				oleDbDataReader.GetInt32(0);
				// The type name is read from the second column of each row.
				text = oleDbDataReader.GetString(1);
				// The reserved name is inserted at index 0 whatever its sort position; other names
				// keep the query's ORDER BY order. For example, rows Hall and Lab give "-Any
				// Type-", Hall, Lab.
				if (text.Equals(this.anyTypeName))
				{
					this.TypeList.Items.Insert(0, text);
				}
				else
				{
					this.TypeList.Items.Add(text);
				}
			}
			oleDbDataReader.Close();
			oleDbConnection.Close();
			if (this.TypeList.Items.Count > 0)
			{
				this.TypeList.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Edit and Delete are enabled exactly when the list has at least one item.
		/// </summary>
		private void UpdateButtonStates()
		{
			if (this.TypeList.Items.Count == 0)
			{
				this.EditBtn.Enabled = false;
				this.DeleteBtn.Enabled = false;
				return;
			}
			this.EditBtn.Enabled = true;
			this.DeleteBtn.Enabled = true;
		}

		private void OkBtn_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void AddBtn_Click(object sender, EventArgs e)
		{
			// The emptiness check uses the raw text, while the value passed on is trimmed.
			if (this.NewTypeTxt.Text.Equals(""))
			{
				System.Windows.Forms.MessageBox.Show("Please enter a room type name.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				this.NewTypeTxt.Focus();
				return;
			}
			if (!this.isEditing)
			{
				this.AddRoomType(this.NewTypeTxt.Text.Trim(), true);
				return;
			}
			this.UpdateRoomType(this.NewTypeTxt.Text.Trim());
		}

		private void AddRoomType(string roomType, bool showError)
		{
			// A name already in the table is not inserted. With showError false the duplicate is
			// ignored without a message.
			if (this.RoomTypeExists(roomType))
			{
				if (showError)
				{
					System.Windows.Forms.MessageBox.Show("The room type you entered already exist. Please enter another name", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					this.NewTypeTxt.Focus();
					return;
				}
			}
			else
			{
				string connectionString = this.oleDbConnection1.ConnectionString.ToString();
				string text = "";
				text = "INSERT INTO RoomType (RoomType) VALUES(?)";
				System.Data.OleDb.OleDbConnection oleDbConnection = new System.Data.OleDb.OleDbConnection(connectionString);
				System.Data.OleDb.OleDbCommand oleDbCommand = new System.Data.OleDb.OleDbCommand(text, oleDbConnection);
				oleDbCommand.Parameters.AddWithValue("@RoomType", roomType);
				oleDbConnection.Open();
				// ExecuteScalar runs the INSERT and its return value is ignored. The new name is
				// then appended to the end of the list, not placed in sorted position.
				oleDbCommand.ExecuteScalar();
				oleDbConnection.Close();
				this.TypeList.Items.Add(roomType);
				this.NewTypeTxt.Text = "";
				this.UpdateButtonStates();
			}
		}

		/// <summary>
		/// Returns true if at least one row has this name. The comparison is done by the database,
		/// so its case rules apply.
		/// </summary>
		private bool RoomTypeExists(string roomType)
		{
			string connectionString = this.oleDbConnection1.ConnectionString.ToString();
			string cmdText = "";
			cmdText = "SELECT TypeID FROM RoomType WHERE RoomType = ?";
			System.Data.OleDb.OleDbConnection oleDbConnection = new System.Data.OleDb.OleDbConnection(connectionString);
			System.Data.OleDb.OleDbCommand oleDbCommand = new System.Data.OleDb.OleDbCommand(cmdText, oleDbConnection);
			oleDbCommand.Parameters.AddWithValue("@RoomType", roomType);
			oleDbConnection.Open();
			System.Data.OleDb.OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
			bool result;
			if (oleDbDataReader.Read())
			{
				result = true;
			}
			else
			{
				result = false;
			}
			oleDbConnection.Close();
			return result;
		}

		private void DeleteBtn_Click(object sender, EventArgs e)
		{
			this.DeleteRoomType();
		}

		private void TypeList_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode.Equals(System.Windows.Forms.Keys.Delete))
			{
				// Shows a wait cursor around a deletion started by the Delete key.
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				this.DeleteRoomType();
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				return;
			}
			if (e.KeyCode.Equals(System.Windows.Forms.Keys.Escape))
			{
				// Escape only acts while an edit is in progress.
				if (this.isEditing)
				{
					this.ResetEdit();
					return;
				}
			}
		}

		private void DeleteRoomType()
		{
			string text = this.TypeList.Text;
			// The reserved entry is matched trimmed and case-insensitively, so "-any type-" is
			// also refused.
			if (text.Trim().ToLower().Equals(this.anyTypeName.ToLower()))
			{
				System.Windows.Forms.MessageBox.Show("You cannot delete the " + this.anyTypeName + " room type", "Delete error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				return;
			}
			// The index is saved so a neighbour can be reselected after removal. Deleting index 2
			// of 4 reselects index 2 (the old index 3); deleting index 3 of 4 selects index 2.
			int selectedIndex = this.TypeList.SelectedIndex;
			System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Are you sure you would like to remove this room type?", "Remove Section", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation);
			if (dialogResult == System.Windows.Forms.DialogResult.Yes)
			{
				string connectionString = this.oleDbConnection1.ConnectionString.ToString();
				string text2 = "";
				string text3 = this.TypeList.SelectedItem.ToString();
				text2 = "DELETE FROM RoomType WHERE RoomType = ?";
				System.Data.OleDb.OleDbConnection oleDbConnection = new System.Data.OleDb.OleDbConnection(connectionString);
				System.Data.OleDb.OleDbCommand oleDbCommand = new System.Data.OleDb.OleDbCommand(text2, oleDbConnection);
				oleDbCommand.Parameters.AddWithValue("@RoomType", text3);
				oleDbConnection.Open();
				oleDbCommand.ExecuteScalar();
				oleDbConnection.Close();
				// The list item is removed only after the DELETE has run.
				this.TypeList.Items.RemoveAt(this.TypeList.SelectedIndex);
				this.UpdateButtonStates();
				if (selectedIndex < this.TypeList.Items.Count)
				{
					this.TypeList.SelectedIndex = selectedIndex;
					return;
				}
				if (this.TypeList.Items.Count > 0)
				{
					this.TypeList.SelectedIndex = selectedIndex - 1;
				}
			}
		}

		private void EditBtn_Click(object sender, EventArgs e)
		{
			this.BeginEdit();
		}

		private void BeginEdit()
		{
			// Index 0 holds the reserved entry after loading, so it is refused by position, not by
			// name.
			if (this.TypeList.SelectedIndex != 0)
			{
				this.NewTypeTxt.Text = this.TypeList.SelectedItem.ToString();
				this.isEditing = true;
				this.AddBtn.Text = "Update";
				this.CancelBtn.Visible = true;
				return;
			}
			System.Windows.Forms.MessageBox.Show("You cannot edit the " + this.anyTypeName + " room type", "Edit error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
		}

		private void UpdateRoomType(string newName)
		{
			string text = this.TypeList.SelectedItem.ToString();
			// An unchanged name ends edit mode without touching the database.
			if (text.Equals(newName))
			{
				this.ResetEdit();
				return;
			}
			// For a case-only rename such as "lab" to "Lab", the existence check is skipped,
			// because the lookup could match the row being renamed.
			if (!text.Equals(newName, StringComparison.OrdinalIgnoreCase) && this.RoomTypeExists(newName))
			{
				System.Windows.Forms.MessageBox.Show("The room type you entered already exist. Please enter another name", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				this.NewTypeTxt.Focus();
				return;
			}
			string connectionString = this.oleDbConnection1.ConnectionString.ToString();
			string text2 = "";
			text2 = "UPDATE RoomType SET RoomType = ? WHERE RoomType = ?";
			System.Data.OleDb.OleDbConnection oleDbConnection = new System.Data.OleDb.OleDbConnection(connectionString);
			System.Data.OleDb.OleDbCommand oleDbCommand = new System.Data.OleDb.OleDbCommand(text2, oleDbConnection);
			// OleDb parameters are bound by position, so they must be added in the order of the ?
			// marks: the new name first, then the old one.
			oleDbCommand.Parameters.AddWithValue("@NewRoomType", newName);
			oleDbCommand.Parameters.AddWithValue("@OldRoomType", text);
			oleDbConnection.Open();
			oleDbCommand.ExecuteScalar();
			oleDbConnection.Close();
			// Replaces the item in place so it keeps its list position.
			this.TypeList.Items[this.TypeList.SelectedIndex] = newName;
			this.ResetEdit();
		}

		/// <summary>
		/// Clears the text box, restores the "Add" label, hides Cancel and leaves edit mode.
		/// </summary>
		private void ResetEdit()
		{
			this.NewTypeTxt.Text = "";
			this.AddBtn.Text = "Add";
			this.isEditing = false;
			this.CancelBtn.Visible = false;
		}

		private void CancelBtn_Click(object sender, EventArgs e)
		{
			this.ResetEdit();
		}

		private void TypeList_DoubleClick(object sender, EventArgs e)
		{
			this.BeginEdit();
		}

		private void TypeList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// UpdateRoomType takes the old name from the current selection, so moving the
			// selection during an edit abandons it rather than renaming a different entry.
			if (this.isEditing)
			{
				this.ResetEdit();
			}
		}

		/// <summary>
		/// Rejects apostrophes and commas by restoring the text saved in Tag when the box gained
		/// focus. Assigning Text raises this handler again with the restored text.
		/// </summary>
		private void NewTypeTxt_TextChanged(object sender, EventArgs e)
		{
			string text = this.NewTypeTxt.Text;
			int num = text.IndexOf("'", 0, text.Length);
			if (num > -1)
			{
				System.Windows.Forms.MessageBox.Show("Room type cannot have ' character.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				this.NewTypeTxt.Text = (string)this.NewTypeTxt.Tag;
				return;
			}
			num = text.IndexOf(",", 0, text.Length);
			if (num > -1)
			{
				System.Windows.Forms.MessageBox.Show("Room type cannot have ,(comma) character.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				this.NewTypeTxt.Text = (string)this.NewTypeTxt.Tag;
			}
		}

		private void NewTypeTxt_Enter(object sender, EventArgs e)
		{
			// Saves the text on entry as the fallback used by the character check.
			this.NewTypeTxt.Tag = this.NewTypeTxt.Text;
		}
	}
}
