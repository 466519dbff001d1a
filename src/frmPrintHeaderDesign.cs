/*
 * Edits the custom print header held in a clsPrintData. The constructor copies its three lines,
 * font size, alignment and placement into the controls, and OK writes them all back into the same
 * object before closing with DialogResult.OK. Nothing is written before OK, so Cancel leaves the
 * object as it was. Each line box is checked by frmPrintFooterDesign.ProcessAGroup when it loses
 * focus.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Scheduler
{
    public partial class frmPrintHeaderDesign : Form
    {
        /// <summary>
        /// OK writes its results into this object, and only OK changes it.
        /// </summary>
        public clsPrintData printData;

        public frmPrintHeaderDesign(clsPrintData pD)
        {
            InitializeComponent();

            this.printData = pD;

            this.header1.Text = this.printData.customHeader1;
            this.header2.Text = this.printData.customHeader2;
            this.header3.Text = this.printData.customHeader3;

            // The size is set as text, so a stored value outside the listed 6 to 12 still shows in
            // the box.
            this.fontSizeCombo.Text = this.printData.customHeaderFontSize.ToString();

            // alignment: 0 left, 1 center, anything else right, as OK writes 2 for it.
            if (this.printData.alignment == 0)
            {
                this.alignLeft.Checked = true;
            }
            else if (this.printData.alignment == 1)
            {
                this.alignCenter.Checked = true;
            }
            else
            {
                this.alignRight.Checked = true;
            }

            // customOrder: 0 at the beginning of the content, anything else at the end.
            if (this.printData.customOrder == 0)
            {
                this.orderBeginning.Checked = true;
            }
            else
            {
                this.orderEnd.Checked = true;
            }

            this.header1.Select();
            this.header1.Focus();

            // Runs after the fields are filled, so disabled lines still show their stored text.
            DisableItemsForSpringTerm();
        }

        private void DisableItemsForSpringTerm()
        {
            // When the flag is 1, only line 1 stays editable.
            if (clsVar.isSpring == 1)
            {
                this.header2.Enabled = false;
                this.header3.Enabled = false;

                // The constructor calls this once, so the note is appended to the title only once.
                this.groupBox2.Text += " (Additional header rows will be available in full version)";
            }
        }

        private void OKBtn_Click(object sender, System.EventArgs e)
        {
            this.printData.customHeader1 = this.header1.Text;
            this.printData.customHeader2 = this.header2.Text;
            this.printData.customHeader3 = this.header3.Text;

            int fontSize;
            // Text that is not a whole number keeps the previous font size.
            if (int.TryParse(this.fontSizeCombo.Text, out fontSize))
            {
                this.printData.customHeaderFontSize = fontSize;
            }

            // Right is the fallback when neither Left nor Center is checked. For example, a stored
            // 5 opens as Right and is saved back as 2.
            if (alignLeft.Checked == true)
            {
                this.printData.alignment = 0;
            }
            else if (alignCenter.Checked == true)
            {
                this.printData.alignment = 1;
            }
            else
            {
                this.printData.alignment = 2;
            }

            if (orderBeginning.Checked == true)
            {
                this.printData.customOrder = 0;
            }
            else
            {
                this.printData.customOrder = 1;
            }

            // Setting DialogResult before Close makes the caller's ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void header1_Leave(object sender, EventArgs e)
        {
            // On failure, focus goes back to the same box, as in frmPrintFooterDesign.
            if (frmPrintFooterDesign.ProcessAGroup(this.header1.Text, "Custom Header Line 1") == false)
            {
                this.header1.Focus();
            }
        }

        private void header2_Leave(object sender, EventArgs e)
        {
            if (frmPrintFooterDesign.ProcessAGroup(this.header2.Text, "Custom Header Line 2") == false)
            {
                this.header2.Focus();
            }
        }

        private void header3_Leave(object sender, EventArgs e)
        {
            if (frmPrintFooterDesign.ProcessAGroup(this.header3.Text, "Custom Header Line 3") == false)
            {
                this.header3.Focus();
            }
        }
    }
}
