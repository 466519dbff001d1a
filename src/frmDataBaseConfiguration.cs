/*
 * A dialog that sets the workgroup switch and the connection details. The constructor sets the
 * checkbox from the caller's flag and syncs the fields' enabled state. OK copies every control
 * into the public fields and closes with DialogResult.OK. Those fields stay unassigned if the user
 * cancels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
	/// <summary>
	/// File > Workgroup > Workgroup Configuration. The caller reads the public fields after the
	/// dialog closes with DialogResult.OK; EnableWorkgroup is 1 when the workgroup is switched on,
	/// else 0.
	/// </summary>
	public class frmDataBaseConfiguration : System.Windows.Forms.Form
	{
		public System.Int32 EnableWorkgroup;
		public System.String databaseType;
		public System.String databaseName;
		public System.String serverName;
		public System.String userName;
		public System.String password;
		public System.String portNumber;

		private System.Windows.Forms.CheckBox EnableChk;
		private System.Windows.Forms.ComboBox DatabaseType;
		private System.Windows.Forms.TextBox DatabaseName;
		private System.Windows.Forms.TextBox ServerName;
		private System.Windows.Forms.TextBox UserName;
		private System.Windows.Forms.TextBox Password;
		private System.Windows.Forms.TextBox PortNumber;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button OkBtn;
		private System.Windows.Forms.Button CancelBtn;

		public frmDataBaseConfiguration(bool isWorkgroupEnable)
		{
			InitializeComponent();
			// Selects "SQL Server", the only item in the list, so databaseType has a value on OK.
			DatabaseType.SelectedIndex = 0;
			EnableChk.Checked = isWorkgroupEnable;
			// Called directly because setting Checked to false, which is already its value, raises
			// no CheckedChanged. Without this call the fields would stay enabled while the
			// workgroup is off.
			EnableChk_CheckedChanged(null, EventArgs.Empty);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.EnableChk = new System.Windows.Forms.CheckBox();
			this.DatabaseType = new System.Windows.Forms.ComboBox();
			this.DatabaseName = new System.Windows.Forms.TextBox();
			this.ServerName = new System.Windows.Forms.TextBox();
			this.UserName = new System.Windows.Forms.TextBox();
			this.Password = new System.Windows.Forms.TextBox();
			this.PortNumber = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.OkBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// EnableChk
			// 
			this.EnableChk.Location = new System.Drawing.Point(16, 12);
			this.EnableChk.Name = "EnableChk";
			this.EnableChk.Size = new System.Drawing.Size(200, 24);
			this.EnableChk.TabIndex = 0;
			this.EnableChk.Text = "Enable Workgroup";
			this.EnableChk.CheckedChanged += new System.EventHandler(this.EnableChk_CheckedChanged);
			// 
			// labels
			// 
			this.label1.Location = new System.Drawing.Point(16, 48);
			this.label1.Size = new System.Drawing.Size(100, 20);
			this.label1.Text = "Database Type";
			this.label2.Location = new System.Drawing.Point(16, 76);
			this.label2.Size = new System.Drawing.Size(100, 20);
			this.label2.Text = "Database Name";
			this.label3.Location = new System.Drawing.Point(16, 104);
			this.label3.Size = new System.Drawing.Size(100, 20);
			this.label3.Text = "Server Name";
			this.label4.Location = new System.Drawing.Point(16, 132);
			this.label4.Size = new System.Drawing.Size(100, 20);
			this.label4.Text = "User Name";
			this.label5.Location = new System.Drawing.Point(16, 160);
			this.label5.Size = new System.Drawing.Size(100, 20);
			this.label5.Text = "Password";
			this.label6.Location = new System.Drawing.Point(16, 188);
			this.label6.Size = new System.Drawing.Size(100, 20);
			this.label6.Text = "Port Number";
			// 
			// DatabaseType
			// 
			this.DatabaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DatabaseType.Items.AddRange(new object[] {
			"SQL Server"});
			this.DatabaseType.Location = new System.Drawing.Point(120, 46);
			this.DatabaseType.Name = "DatabaseType";
			this.DatabaseType.Size = new System.Drawing.Size(176, 21);
			this.DatabaseType.TabIndex = 1;
			// 
			// DatabaseName
			// 
			this.DatabaseName.Location = new System.Drawing.Point(120, 74);
			this.DatabaseName.Name = "DatabaseName";
			this.DatabaseName.Size = new System.Drawing.Size(176, 20);
			this.DatabaseName.TabIndex = 2;
			// 
			// ServerName
			// 
			this.ServerName.Location = new System.Drawing.Point(120, 102);
			this.ServerName.Name = "ServerName";
			this.ServerName.Size = new System.Drawing.Size(176, 20);
			this.ServerName.TabIndex = 3;
			// 
			// UserName
			// 
			this.UserName.Location = new System.Drawing.Point(120, 130);
			this.UserName.Name = "UserName";
			this.UserName.Size = new System.Drawing.Size(176, 20);
			this.UserName.TabIndex = 4;
			// 
			// Password
			// 
			this.Password.Location = new System.Drawing.Point(120, 158);
			this.Password.Name = "Password";
			this.Password.PasswordChar = '*';
			this.Password.Size = new System.Drawing.Size(176, 20);
			this.Password.TabIndex = 5;
			// 
			// PortNumber
			// 
			this.PortNumber.Location = new System.Drawing.Point(120, 186);
			this.PortNumber.Name = "PortNumber";
			this.PortNumber.Size = new System.Drawing.Size(64, 20);
			this.PortNumber.TabIndex = 6;
			// 
			// OkBtn
			// 
			this.OkBtn.Location = new System.Drawing.Point(140, 224);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(75, 23);
			this.OkBtn.TabIndex = 7;
			this.OkBtn.Text = "OK";
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(221, 224);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(75, 23);
			this.CancelBtn.TabIndex = 8;
			this.CancelBtn.Text = "Cancel";
			// 
			// frmDataBaseConfiguration
			// 
			this.AcceptButton = this.OkBtn;
			this.CancelButton = this.CancelBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(312, 260);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.EnableChk, this.DatabaseType, this.DatabaseName, this.ServerName, this.UserName,
				this.Password, this.PortNumber, this.label1, this.label2, this.label3, this.label4,
				this.label5, this.label6, this.OkBtn, this.CancelBtn});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDataBaseConfiguration";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Workgroup Configuration";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// The connection fields can be edited only while the workgroup is switched on.
		/// </summary>
		private void EnableChk_CheckedChanged(object sender, System.EventArgs e)
		{
			// A single flag drives all six connection controls, so they are always enabled or
			// disabled together.
			DatabaseType.Enabled = EnableChk.Checked;
			DatabaseName.Enabled = EnableChk.Checked;
			ServerName.Enabled = EnableChk.Checked;
			UserName.Enabled = EnableChk.Checked;
			Password.Enabled = EnableChk.Checked;
			PortNumber.Enabled = EnableChk.Checked;
		}

		private void OkBtn_Click(object sender, System.EventArgs e)
		{
			// The switch is stored as an integer, 1 or 0, rather than a bool.
			if (EnableChk.Checked)
			{
				this.EnableWorkgroup = 1;
			}
			else
			{
				this.EnableWorkgroup = 0;
			}
			// All texts are copied even when their boxes are disabled, so the caller gets whatever
			// was last typed in them.
			this.databaseType = DatabaseType.Text;
			this.databaseName = DatabaseName.Text;
			this.serverName = ServerName.Text;
			this.userName = UserName.Text;
			this.password = Password.Text;
			this.portNumber = PortNumber.Text;

			// Setting DialogResult to OK is what tells the caller to read the fields above.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}
	}
}
