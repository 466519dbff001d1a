/*
 * Shows a fixed-size About box: the designer code lays out the labels, and OK or the Enter key
 * closes it with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
	/// <summary>
	/// Help > About: the product name and the company the copy is registered to.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label ProductLabel;
		private System.Windows.Forms.Label CompanyLabel;
		private System.Windows.Forms.Button OkBtn;

		public About(string registeredCompany)
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates the label.
			CompanyLabel.Text = "Registered to: " + registeredCompany;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.ProductLabel = new System.Windows.Forms.Label();
			this.CompanyLabel = new System.Windows.Forms.Label();
			this.OkBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ProductLabel
			// 
			this.ProductLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.ProductLabel.Location = new System.Drawing.Point(16, 16);
			this.ProductLabel.Name = "ProductLabel";
			this.ProductLabel.Size = new System.Drawing.Size(288, 24);
			this.ProductLabel.Text = "Timetable Plus";
			// 
			// CompanyLabel
			// 
			this.CompanyLabel.Location = new System.Drawing.Point(16, 56);
			this.CompanyLabel.Name = "CompanyLabel";
			this.CompanyLabel.Size = new System.Drawing.Size(288, 23);
			// 
			// OkBtn
			// 
			this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkBtn.Location = new System.Drawing.Point(229, 96);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(75, 23);
			this.OkBtn.TabIndex = 0;
			this.OkBtn.Text = "OK";
			// 
			// About
			// 
			this.AcceptButton = this.OkBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 132);
			this.Controls.Add(this.ProductLabel);
			this.Controls.Add(this.CompanyLabel);
			this.Controls.Add(this.OkBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About Timetable Plus";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
