/*
 * Borderless, topmost splash screen that shows one of two images and the serial number passed in.
 * The constructor picks the image from clsVar.isSpring and ttVersion, and the serial label is
 * filled in when the form loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace Scheduler
{
	/// <summary>
	/// Summary description for frmStartupForm.
	/// </summary>
	public class frmStartupForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label Serial;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private string serialNumber;

		public frmStartupForm(string sn, int ttVersion)
		{
			InitializeComponent();
			// Turquoise as both background and transparency key makes the bare form area
			// see-through, so only the picture and label show.
			TransparencyKey = Color.Turquoise;
			BackColor = Color.Turquoise;
			if (clsVar.isSpring == 1)
			{
				pictureBox1.Visible = false;
				pictureBox2.Visible = true;
			}
			else
			{
				pictureBox1.Visible = true;
				pictureBox2.Visible = false;
			}
			serialNumber = sn;
			// ttVersion 1 stretches pictureBox1 to the form size and shows it whatever isSpring
			// chose.
			if (ttVersion == 1)
			{
				pictureBox1.Size = Size;
				pictureBox1.Visible = true;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStartupForm));
			this.Serial = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// Serial
			// 
			this.Serial.BackColor = System.Drawing.Color.Transparent;
			this.Serial.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.Serial.Location = new System.Drawing.Point(77, 303);
			this.Serial.Name = "Serial";
			this.Serial.Size = new System.Drawing.Size(96, 16);
			this.Serial.TabIndex = 0;
			this.Serial.Text = "Serial: 00001";
			this.Serial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(504, 383);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Visible = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(0, 0);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(504, 383);
			this.pictureBox2.TabIndex = 2;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Visible = false;
			// 
			// frmStartupForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(506, 383);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.Serial);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmStartupForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmStartupForm";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.frmStartupForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmStartupForm_Load(object sender, System.EventArgs e)
		{
			Serial.Text = "Serial: " + serialNumber;
		}

		
	}
}
