/*
 * Edits lecturer records shown in a tree of folders and relies on frmDatabaseTree for loading,
 * adding, renaming and deleting. The constructor passes the table name, the display field, an
 * INSERT statement with three placeholders and an empty string array to the base, then loadTree
 * binds the tree, a label and the code and name boxes. The handlers here only forward events to
 * the base: Enter passes the box to Field_Enter, Leave calls updateDatabase, and the tree's
 * BeforeSelect and KeyUp go to the matching base handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Configuration;

namespace Scheduler
{
	/// <summary>
	/// The lecturers database (File > Lecturers/Teachers), the twin of frmRooms: folders from
	/// LecturerGroup and their lecturers from Lecturer; add, rename and delete (frmDatabaseTree).
	/// A lecturer shows its name in the tree, and both its code and its name must be unique.
	/// </summary>
	public class frmLecturers : frmDatabaseTree
	{
		private System.Windows.Forms.TreeView LecturersTree;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton NewFolder;
		private System.Windows.Forms.ToolBarButton NewLecturer;
		private System.Windows.Forms.ToolBarButton Delete;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label AllDetailLabel;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox LecturerCode;
		private System.Windows.Forms.TextBox LecturerName;
		private System.Windows.Forms.Button CloseBtn;

		/// <summary>
		/// lDir, the folder of the last export, is taken as frmRooms takes it; lecturers have no
		/// import or export.
		/// </summary>
		public frmLecturers(string lDir)
			: base("Lecturer", currentObjectField.Name, true,
				"INSERT INTO Lecturer (LecturerCode, LecturerName, LecturerGroup, Description) VALUES(?, ?, ?, '')",
				new string[0])
		{
			InitializeComponent();
			loadTree(LecturersTree, label6, new TextBox[] { LecturerCode, LecturerName });
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The connection string is read from the application settings key
		/// oleDbConnection1.ConnectionString. Both text boxes start disabled, and each has an Enter
		/// and Leave pair wired to the forwarding handlers below.
		/// </summary>
		private void InitializeComponent()
		{
			TreeNode treeNode1 = new TreeNode("Root", ROOT, ROOT);
			System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
			this.LecturersTree = new System.Windows.Forms.TreeView();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.NewFolder = new System.Windows.Forms.ToolBarButton();
			this.NewLecturer = new System.Windows.Forms.ToolBarButton();
			this.Delete = new System.Windows.Forms.ToolBarButton();
			this.label2 = new System.Windows.Forms.Label();
			this.AllDetailLabel = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.LecturerCode = new System.Windows.Forms.TextBox();
			this.LecturerName = new System.Windows.Forms.TextBox();
			this.CloseBtn = new System.Windows.Forms.Button();
			this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
			this.SuspendLayout();
			// 
			// LecturersTree
			// 
			this.LecturersTree.HideSelection = false;
			this.LecturersTree.Location = new System.Drawing.Point(8, 56);
			this.LecturersTree.Name = "LecturersTree";
			this.LecturersTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																				  treeNode1});
			this.LecturersTree.Size = new System.Drawing.Size(208, 384);
			this.LecturersTree.TabIndex = 2;
			this.LecturersTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.node_selected);
			this.LecturersTree.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LecturersTree_KeyUp);
			this.LecturersTree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.LecturersTree_BeforeSelect);
			// 
			// toolBar1
			// 
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.NewFolder,
																						this.NewLecturer,
																						this.Delete});
			this.toolBar1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBar1.Location = new System.Drawing.Point(8, 24);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(208, 28);
			this.toolBar1.TabIndex = 3;
			this.toolBar1.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// NewFolder
			// 
			this.NewFolder.Text = "Folder";
			this.NewFolder.ToolTipText = "Create New Folder";
			// 
			// NewLecturer
			// 
			this.NewLecturer.Text = "Lecturer";
			this.NewLecturer.ToolTipText = "Create New Lecturer";
			// 
			// Delete
			// 
			this.Delete.Text = "Delete";
			this.Delete.ToolTipText = "Delete Lecturer or Folder";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(208, 16);
			this.label2.Text = "Lecturer List";
			// 
			// AllDetailLabel
			// 
			this.AllDetailLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.AllDetailLabel.Location = new System.Drawing.Point(232, 8);
			this.AllDetailLabel.Name = "AllDetailLabel";
			this.AllDetailLabel.Size = new System.Drawing.Size(432, 16);
			this.AllDetailLabel.Text = "Lecturer Detail";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(240, 40);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 23);
			this.label5.Text = "Lecturer Code";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(240, 72);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 23);
			this.label6.Text = "Lecturer Name";
			// 
			// LecturerCode
			// 
			this.LecturerCode.Enabled = false;
			this.LecturerCode.Location = new System.Drawing.Point(320, 40);
			this.LecturerCode.Name = "LecturerCode";
			this.LecturerCode.Size = new System.Drawing.Size(144, 20);
			this.LecturerCode.TabIndex = 9;
			this.LecturerCode.Enter += new System.EventHandler(this.LecturerCode_Enter);
			this.LecturerCode.Leave += new System.EventHandler(this.LecturerCode_Leave);
			// 
			// LecturerName
			// 
			this.LecturerName.Enabled = false;
			this.LecturerName.Location = new System.Drawing.Point(320, 72);
			this.LecturerName.Name = "LecturerName";
			this.LecturerName.Size = new System.Drawing.Size(336, 20);
			this.LecturerName.TabIndex = 10;
			this.LecturerName.Enter += new System.EventHandler(this.LecturerName_Enter);
			this.LecturerName.Leave += new System.EventHandler(this.LecturerName_Leave);
			// 
			// CloseBtn
			// 
			this.CloseBtn.Location = new System.Drawing.Point(584, 416);
			this.CloseBtn.Name = "CloseBtn";
			this.CloseBtn.Size = new System.Drawing.Size(75, 23);
			this.CloseBtn.TabIndex = 15;
			this.CloseBtn.Text = "Close";
			this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
			// 
			// oleDbConnection1
			// 
			this.oleDbConnection1.ConnectionString = ((string)(configurationAppSettings.GetValue("oleDbConnection1.ConnectionString", typeof(string))));
			// 
			// frmLecturers
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(674, 448);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.LecturersTree,
																		  this.toolBar1,
																		  this.LecturerName,
																		  this.LecturerCode,
																		  this.CloseBtn,
																		  this.label6,
																		  this.label5,
																		  this.AllDetailLabel,
																		  this.label2});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLecturers";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Lecturers";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void LecturersTree_BeforeSelect(Object sender, TreeViewCancelEventArgs e)
		{
			tree_BeforeSelect(sender, e);
		}

		#region "TextBox Event Handler"
		private void LecturerCode_Enter(object sender, System.EventArgs e)
		{
			Field_Enter(LecturerCode, e);
		}

		/// <summary>
		/// Leaving either box calls updateDatabase, so an edit is written when focus moves away,
		/// not on each keystroke.
		/// </summary>
		private void LecturerCode_Leave(object sender, System.EventArgs e)
		{
			updateDatabase();
		}

		private void LecturerName_Enter(object sender, System.EventArgs e)
		{
			Field_Enter(LecturerName, e);
		}

		private void LecturerName_Leave(object sender, System.EventArgs e)
		{
			updateDatabase();
		}
		#endregion

		/// <summary>
		/// Key handling on the tree is done entirely by tree_KeyUp.
		/// </summary>
		private void LecturersTree_KeyUp(object sender, KeyEventArgs e)
		{
			tree_KeyUp(sender, e);
		}
	}
}
