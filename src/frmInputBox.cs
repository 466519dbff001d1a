/*
 * Shows a prompt, a hint and one text box, and hands back the accepted text through inputResult.
 * The constructor fills the captions, the two rule flags and the default text after
 * InitializeComponent has built the controls. OkBtn_Click checks the mandatory rule before the
 * numeric rule and closes with OK only when both pass; Cancel closes without running it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
	/// <summary>
	/// Asks for one value. inputResult is set only when OK accepts the text; it stays null
	/// otherwise. A mandatory box refuses an empty text, and a numeric box refuses anything but a
	/// positive whole number, so callers may pass inputResult to Convert.ToInt32.
	/// </summary>
	public class frmInputBox : System.Windows.Forms.Form
	{
		public string inputResult = null;

		private bool isMandatory;
		private bool isNumeric;

		private System.Windows.Forms.Label PromptLbl;
		private System.Windows.Forms.Label HintLbl;
		private System.Windows.Forms.TextBox InputTxt;
		private System.Windows.Forms.Button OkBtn;
		private System.Windows.Forms.Button CancelBtn;

		public frmInputBox(string prompt, string hint, string title, bool mandatory, bool numeric, string defaultValue)
		{
			InitializeComponent();

			this.PromptLbl.Text = prompt;
			this.HintLbl.Text = hint;
			this.Text = title;
			this.isMandatory = mandatory;
			this.isNumeric = numeric;
			this.InputTxt.Text = defaultValue;
		}

		private void OkBtn_Click(object sender, System.EventArgs e)
		{
			string aText = InputTxt.Text;

			// Trim makes a text of only spaces count as empty for a mandatory box.
			if (isMandatory && aText.Trim().Equals(""))
			{
				MessageBox.Show("Please enter a value.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// The form stays open because DialogResult is not set, so the user can correct the
				// text.
				InputTxt.Focus();
				return;
			}

			// An empty optional box passes; anything typed in a numeric box must be a whole
			// number above 0.
			int aNumber;
			// For example "0" and "-3" parse but fail aNumber <= 0, "3000000000" fails TryParse
			// because it overflows int, and "  " in an optional box is not "" and fails TryParse.
			if (isNumeric && !aText.Equals("") && (!int.TryParse(aText, out aNumber) || aNumber <= 0))
			{
				MessageBox.Show("Input must be a positive integer number and not 0", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				InputTxt.Focus();
				return;
			}

			// The raw text is kept untrimmed, so an optional numeric box can hand back "".
			this.inputResult = aText;
			DialogResult = DialogResult.OK;
			this.Close();
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.PromptLbl = new System.Windows.Forms.Label();
			this.HintLbl = new System.Windows.Forms.Label();
			this.InputTxt = new System.Windows.Forms.TextBox();
			this.OkBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// PromptLbl
			// 
			this.PromptLbl.Location = new System.Drawing.Point(12, 12);
			this.PromptLbl.Name = "PromptLbl";
			this.PromptLbl.Size = new System.Drawing.Size(340, 16);
			this.PromptLbl.TabIndex = 0;
			// 
			// HintLbl
			// 
			this.HintLbl.Location = new System.Drawing.Point(12, 30);
			this.HintLbl.Name = "HintLbl";
			this.HintLbl.Size = new System.Drawing.Size(340, 16);
			this.HintLbl.TabIndex = 1;
			// 
			// InputTxt
			// 
			this.InputTxt.Location = new System.Drawing.Point(12, 50);
			this.InputTxt.Name = "InputTxt";
			this.InputTxt.Size = new System.Drawing.Size(340, 20);
			this.InputTxt.TabIndex = 2;
			// 
			// OkBtn
			// 
			this.OkBtn.Location = new System.Drawing.Point(202, 82);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(72, 24);
			this.OkBtn.TabIndex = 3;
			this.OkBtn.Text = "OK";
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(280, 82);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(72, 24);
			this.CancelBtn.TabIndex = 4;
			this.CancelBtn.Text = "Cancel";
			// 
			// frmInputBox
			// 
			this.AcceptButton = this.OkBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(364, 116);
			this.Controls.Add(this.PromptLbl);
			this.Controls.Add(this.HintLbl);
			this.Controls.Add(this.InputTxt);
			this.Controls.Add(this.OkBtn);
			this.Controls.Add(this.CancelBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInputBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
