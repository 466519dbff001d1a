/*
 * Shows a fixed dialog saying the user manual could not be opened, with a short beep when it
 * loads. Clicking the icon asks the shell to open a download page for a PDF reader in the default
 * browser, and any failure there is reported in an error box. The OK button, which is also the
 * accept button, closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace Scheduler
{
	/// <summary>
	/// Summary description for frmGetAcrobat.
	/// </summary>
	public class frmGetAcrobat : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label MesgLbl1;
		private System.Windows.Forms.Label MesgLbl2;
		private System.Windows.Forms.PictureBox ARIcon;
		private System.Windows.Forms.Label AcrobatLink;
		private System.Windows.Forms.Button OkBtn;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Win32 Beep from kernel32, where the first argument is the tone frequency in hertz and
		/// the second its length in milliseconds.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		private static extern bool Beep(int p0,int p1);

		public frmGetAcrobat()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmGetAcrobat));
			this.MesgLbl1 = new System.Windows.Forms.Label();
			this.MesgLbl2 = new System.Windows.Forms.Label();
			this.ARIcon = new System.Windows.Forms.PictureBox();
			this.AcrobatLink = new System.Windows.Forms.Label();
			this.OkBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// MesgLbl1
			// 
			this.MesgLbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MesgLbl1.Location = new System.Drawing.Point(24, 16);
			this.MesgLbl1.Name = "label1";
			this.MesgLbl1.Size = new System.Drawing.Size(368, 24);
			this.MesgLbl1.TabIndex = 0;
			this.MesgLbl1.Text = "Unable to open Timetabler Plus User Manual";
			// 
			// MesgLbl2
			// 
			this.MesgLbl2.Location = new System.Drawing.Point(24, 40);
			this.MesgLbl2.Name = "label2";
			this.MesgLbl2.Size = new System.Drawing.Size(440, 32);
			this.MesgLbl2.TabIndex = 1;
			this.MesgLbl2.Text = "It is possible that the user manual is missing or you do not have Adobe Acrobat P" +
				"DF Reader";
			// 
			// ARIcon
			// 
			this.ARIcon.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ARIcon.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.ARIcon.Location = new System.Drawing.Point(24, 80);
			this.ARIcon.Name = "pictureBox1";
			this.ARIcon.Size = new System.Drawing.Size(88, 32);
			this.ARIcon.TabIndex = 2;
			this.ARIcon.TabStop = false;
			this.ARIcon.Click += new System.EventHandler(this.ARIcon_Click);
			// 
			// AcrobatLink
			// 
			this.AcrobatLink.Location = new System.Drawing.Point(120, 80);
			this.AcrobatLink.Name = "label3";
			this.AcrobatLink.Size = new System.Drawing.Size(344, 32);
			this.AcrobatLink.TabIndex = 3;
			this.AcrobatLink.Text = "Click on the Acrobat Reader Icon to obtain Adobe Acrobat PDF Reader (may require " +
				"Internet connection)";
			// 
			// OkBtn
			// 
			this.OkBtn.Location = new System.Drawing.Point(200, 128);
			this.OkBtn.Name = "button1";
			this.OkBtn.Size = new System.Drawing.Size(80, 24);
			this.OkBtn.TabIndex = 4;
			this.OkBtn.Text = "Ok";
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			// 
			// frmGetAcrobat
			// 
			this.AcceptButton = this.OkBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(480, 160);
			this.Controls.Add(this.OkBtn);
			this.Controls.Add(this.AcrobatLink);
			this.Controls.Add(this.ARIcon);
			this.Controls.Add(this.MesgLbl2);
			this.Controls.Add(this.MesgLbl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmGetAcrobat";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Get Adobe Acrobat PDF Reader";
			this.Load += new System.EventHandler(this.frmGetAcrobat_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void OkBtn_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void ARIcon_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Handing a web address to Process.Start relies on the shell to pick the default
				// browser; any exception it throws is caught below.
				Process.Start("http://www.adobe.com/products/acrobat/readstep2.html");
			}
			catch
			{
				MessageBox.Show("Unable to open the requested url.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void frmGetAcrobat_Load(object sender, System.EventArgs e)
		{
			// Sounds an 800 Hz tone for 200 ms as the dialog appears.
			Beep(800,200);
		}
	}
}
