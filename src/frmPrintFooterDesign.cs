/*
 * Edits the custom footer settings held in a clsPrintData object: the constructor copies five
 * left, five center and five right lines, the font size and the position into the dialog's
 * controls, and OKBtn_Click writes them all back. Until OK is clicked the edits live only in the
 * controls, and Cancel closes without touching printData. Each text box's Leave handler runs
 * ProcessAGroup and returns focus to the box when its text is rejected. When clsVar.isSpring is 1,
 * only the first row of each column stays editable.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Scheduler
{
    public partial class frmPrintFooterDesign : Form
    {
        /// <summary>
        /// Public, so after the dialog returns OK a caller can read the values OKBtn_Click stored
        /// here.
        /// </summary>
        public clsPrintData printData;

        public frmPrintFooterDesign(clsPrintData pD)
        {
            // Must run first so the text boxes, combo box and radio buttons exist before they are
            // filled below.
            InitializeComponent();
            
            this.printData = pD;

            this.footerLeft1.Text = this.printData.customFooterLeft1;
            this.footerLeft2.Text = this.printData.customFooterLeft2;
            this.footerLeft3.Text = this.printData.customFooterLeft3;
            this.footerLeft4.Text = this.printData.customFooterLeft4;
            this.footerLeft5.Text = this.printData.customFooterLeft5;

            this.footerCenter1.Text = this.printData.customFooterCenter1;
            this.footerCenter2.Text = this.printData.customFooterCenter2;
            this.footerCenter3.Text = this.printData.customFooterCenter3;
            this.footerCenter4.Text = this.printData.customFooterCenter4;
            this.footerCenter5.Text = this.printData.customFooterCenter5;

            this.footerRight1.Text = this.printData.customFooterRight1;
            this.footerRight2.Text = this.printData.customFooterRight2;
            this.footerRight3.Text = this.printData.customFooterRight3;
            this.footerRight4.Text = this.printData.customFooterRight4;
            this.footerRight5.Text = this.printData.customFooterRight5;

            // Setting Text rather than SelectedIndex shows any stored size, even one outside the 6
            // to 12 list entries.
            this.fontSizeCombo.Text = this.printData.customFooterFontSize.ToString();

            // Position 0 maps to Bottom of page and 1 to Center; any other value, such as 2, 3 or
            // -1, falls through to After content, so exactly one button starts checked.
            if (this.printData.customFooterPosition == 0)
            {
                this.placement1.Checked = true;
            }
            else if (this.printData.customFooterPosition == 1)
            {
                this.placement2.Checked = true;
            }
            else
            {
                this.placement3.Checked = true;
            }

            // Puts the caret in the first left line so typing starts there.
            this.footerLeft1.Select();
            this.footerLeft1.Focus();

            // Runs after the boxes are filled, so disabled rows still show their stored text, and
            // OK copies that unchanged text back.
            DisableItemsForSpringTerm();
        }
        
        /// <summary>
        /// When clsVar.isSpring is 1, disables rows 2 to 5 in all three columns and appends a note
        /// to the group caption; row 1, the font size and the placement stay editable.
        /// </summary>
        private void DisableItemsForSpringTerm()
        {
            if (clsVar.isSpring == 1)
            {
                this.footerLeft2.Enabled = false;
                this.footerLeft3.Enabled = false;
                this.footerLeft4.Enabled = false;
                this.footerLeft5.Enabled = false;

                this.footerCenter2.Enabled = false;
                this.footerCenter3.Enabled = false;
                this.footerCenter4.Enabled = false;
                this.footerCenter5.Enabled = false;

                this.footerRight2.Enabled = false;
                this.footerRight3.Enabled = false;
                this.footerRight4.Enabled = false;
                this.footerRight5.Enabled = false;

                this.groupBox2.Text += " (Additional footer rows will be available in full version)";
            }
        }

        /// <summary>
        /// Copies every control back into printData, including disabled rows, then reports OK to
        /// the caller.
        /// </summary>
        private void OKBtn_Click(object sender, System.EventArgs e)
        {
            this.printData.customFooterLeft1 = this.footerLeft1.Text;
            this.printData.customFooterLeft2 = this.footerLeft2.Text;
            this.printData.customFooterLeft3 = this.footerLeft3.Text;
            this.printData.customFooterLeft4 = this.footerLeft4.Text;
            this.printData.customFooterLeft5 = this.footerLeft5.Text;

            this.printData.customFooterCenter1 = this.footerCenter1.Text;
            this.printData.customFooterCenter2 = this.footerCenter2.Text;
            this.printData.customFooterCenter3 = this.footerCenter3.Text;
            this.printData.customFooterCenter4 = this.footerCenter4.Text;
            this.printData.customFooterCenter5 = this.footerCenter5.Text;

            this.printData.customFooterRight1 = this.footerRight1.Text;
            this.printData.customFooterRight2 = this.footerRight2.Text;
            this.printData.customFooterRight3 = this.footerRight3.Text;
            this.printData.customFooterRight4 = this.footerRight4.Text;
            this.printData.customFooterRight5 = this.footerRight5.Text;

            int fontSize;
            // Blank or unparsable text such as "10pt" keeps the previous font size; any parsed
            // integer, even 0 or 72, is stored without a range check.
            if (int.TryParse(this.fontSizeCombo.Text, out fontSize))
            {
                this.printData.customFooterFontSize = fontSize;
            }

            // Mirrors the constructor's mapping: Bottom of page gives 0, Center gives 1, and
            // anything else gives 2.
            if (placement1.Checked == true)
            {
                this.printData.customFooterPosition = 0;
            }
            else if (placement2.Checked == true)
            {
                this.printData.customFooterPosition = 1;
            }
            else
            {
                this.printData.customFooterPosition = 2;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Shows an error box and returns false for the first rule the text breaks, checked in this
        /// order: an apostrophe, a comma, then text that is exactly "null". Only the first failure
        /// is reported.
        /// </summary>
        internal static bool ProcessAGroup(string str, string item)
        {
            // For an empty string the search range has length zero, so empty text passes all three
            // checks.
            int found = str.IndexOf("'", 0, str.Length);
            if (found > -1)
            {
                MessageBox.Show(item + " cannot have ' character.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            found = str.IndexOf(",", 0, str.Length);
            if (found > -1)
            {
                MessageBox.Show(item + " cannot have ,(comma) character.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The length test turns this into an exact match: "null" fails, but "nullable" or "a
            // null" pass, and because the search is case-sensitive "NULL" passes too.
            found = str.IndexOf("null", 0, str.Length);
            if (found > -1 && str.Length == 4)
            {
                MessageBox.Show(item + " cannot have the name \"null\".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Focus goes back to the box only when the check fails, which keeps the user on it;
        /// printData is not changed here, since only OKBtn_Click writes to it.
        /// </summary>
        private void footerLeft1_Leave(object sender, EventArgs e)
        {
            if (ProcessAGroup(this.footerLeft1.Text, "Custom Footer Left Line 1") == false)
            {
                this.footerLeft1.Focus();
            }
        }

        private void footerLeft2_Leave(object sender, EventArgs e)
        {
            if (ProcessAGroup(this.footerLeft2.Text, "Custom Footer Left Line 2") == false)
            {
                this.footerLeft2.Focus();
            }
        }

        private void footerLeft3_Leave(object sender, EventArgs e)
        {
            if (ProcessAGroup(this.footerLeft3.Text, "Custom Footer Left Line 3") == false)
            {
                this.footerLeft3.Focus();
            }
        }

        private void footerLeft4_Leave(object sender, EventArgs e)
        {
            if (ProcessAGroup(this.footerLeft4.Text, "Custom Footer Left Line 4") == false)
            {
                this.footerLeft4.Focus();
            }
        }

        private void footerLeft5_Leave(object sender, EventArgs e)
        {
            if (ProcessAGroup(this.footerLeft5.Text, "Custom Footer Left Line 5") == false)
            {
                this.footerLeft5.Focus();
            }
        }

        /// <summary>
        /// Same check as the left column; the item string names the center line in the error box.
        /// </summary>
        private void footerCenter1_Leave(object sender, EventArgs e)
        {
            if (ProcessAGroup(this.footerCenter1.Text, "Custom Footer Center Line 1") == false)
            {
                this.footerCenter1.Focus();
            }
        }

        private void footerCenter2_Leave(object sender, EventArgs e)
        {
            if (ProcessAGroup(this.footerCenter2.Text, "Custom Footer Center Line 2") == false)
            {
                this.footerCenter2.Focus();
            }
        }

        private void footerCenter3_Leave(object sender, EventArgs e)
        {
            if (ProcessAGroup(this.footerCenter3.Text, "Custom Footer Center Line 3") == false)
            {
                this.footerCenter3.Focus();
            }
        }

        private void footerCenter4_Leave(object sender, EventArgs e)
        {
            if (ProcessAGroup(this.footerCenter4.Text, "Custom Footer Center Line 4") == false)
            {
                this.footerCenter4.Focus();
            }
        }

        private void footerCenter5_Leave(object sender, EventArgs e)
        {
            if (ProcessAGroup(this.footerCenter5.Text, "Custom Footer Center Line 5") == false)
            {
                this.footerCenter5.Focus();
            }
        }

        /// <summary>
        /// Same check again, with the right column's line named in the message.
        /// </summary>
        private void footerRight1_Leave(object sender, EventArgs e)
        {
            if (ProcessAGroup(this.footerRight1.Text, "Custom Footer Right Line 1") == false)
            {
                this.footerRight1.Focus();
            }
        }

        private void footerRight2_Leave(object sender, EventArgs e)
        {
            if (ProcessAGroup(this.footerRight2.Text, "Custom Footer Right Line 2") == false)
            {
                this.footerRight2.Focus();
            }
        }

        private void footerRight3_Leave(object sender, EventArgs e)
        {
            if (ProcessAGroup(this.footerRight3.Text, "Custom Footer Right Line 3") == false)
            {
                this.footerRight3.Focus();
            }
        }

        private void footerRight4_Leave(object sender, EventArgs e)
        {
            if (ProcessAGroup(this.footerRight4.Text, "Custom Footer Right Line 4") == false)
            {
                this.footerRight4.Focus();
            }
        }

        /// <summary>
        /// Each handler passes its own column and line number as the item text, so the error box
        /// identifies exactly which box was rejected.
        /// </summary>
        private void footerRight5_Leave(object sender, EventArgs e)
        {
            if (ProcessAGroup(this.footerRight5.Text, "Custom Footer Right Line 5") == false)
            {
                this.footerRight5.Focus();
            }
        }
    }
}
