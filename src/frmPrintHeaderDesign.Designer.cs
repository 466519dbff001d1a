namespace Scheduler
{
    partial class frmPrintHeaderDesign
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.CancelBtn = new System.Windows.Forms.Button();
            this.OKBtn = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.fontSizeCombo = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.alignRight = new System.Windows.Forms.RadioButton();
            this.alignCenter = new System.Windows.Forms.RadioButton();
            this.alignLeft = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.orderEnd = new System.Windows.Forms.RadioButton();
            this.orderBeginning = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.header3 = new System.Windows.Forms.TextBox();
            this.header2 = new System.Windows.Forms.TextBox();
            this.header1 = new System.Windows.Forms.TextBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(628, 222);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(80, 24);
            this.CancelBtn.TabIndex = 7;
            this.CancelBtn.Text = "Cancel";
            // 
            // OKBtn
            // 
            this.OKBtn.Location = new System.Drawing.Point(711, 222);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(80, 24);
            this.OKBtn.TabIndex = 6;
            this.OKBtn.Text = "OK";
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.groupBox8);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Location = new System.Drawing.Point(7, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(784, 196);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Custom Header Design";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.header3);
            this.groupBox5.Controls.Add(this.header2);
            this.groupBox5.Controls.Add(this.header1);
            this.groupBox5.Location = new System.Drawing.Point(12, 19);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(760, 106);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Custom Header";
            // 
            // header1
            // 
            this.header1.Location = new System.Drawing.Point(12, 19);
            this.header1.Name = "header1";
            this.header1.Size = new System.Drawing.Size(736, 20);
            this.header1.TabIndex = 0;
            this.header1.Leave += new System.EventHandler(this.header1_Leave);
            // 
            // header2
            // 
            this.header2.Location = new System.Drawing.Point(12, 45);
            this.header2.Name = "header2";
            this.header2.Size = new System.Drawing.Size(736, 20);
            this.header2.TabIndex = 1;
            this.header2.Leave += new System.EventHandler(this.header2_Leave);
            // 
            // header3
            // 
            this.header3.Location = new System.Drawing.Point(12, 71);
            this.header3.Name = "header3";
            this.header3.Size = new System.Drawing.Size(736, 20);
            this.header3.TabIndex = 2;
            this.header3.Leave += new System.EventHandler(this.header3_Leave);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.alignRight);
            this.groupBox8.Controls.Add(this.alignCenter);
            this.groupBox8.Controls.Add(this.alignLeft);
            this.groupBox8.Location = new System.Drawing.Point(12, 131);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(250, 52);
            this.groupBox8.TabIndex = 20;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Alignment";
            // 
            // alignLeft
            // 
            this.alignLeft.AutoSize = true;
            this.alignLeft.Location = new System.Drawing.Point(22, 19);
            this.alignLeft.Name = "alignLeft";
            this.alignLeft.TabIndex = 19;
            this.alignLeft.TabStop = true;
            this.alignLeft.Text = "Left";
            this.alignLeft.UseVisualStyleBackColor = true;
            // 
            // alignCenter
            // 
            this.alignCenter.AutoSize = true;
            this.alignCenter.Location = new System.Drawing.Point(92, 19);
            this.alignCenter.Name = "alignCenter";
            this.alignCenter.TabIndex = 20;
            this.alignCenter.TabStop = true;
            this.alignCenter.Text = "Center";
            this.alignCenter.UseVisualStyleBackColor = true;
            // 
            // alignRight
            // 
            this.alignRight.AutoSize = true;
            this.alignRight.Location = new System.Drawing.Point(172, 19);
            this.alignRight.Name = "alignRight";
            this.alignRight.TabIndex = 21;
            this.alignRight.TabStop = true;
            this.alignRight.Text = "Right";
            this.alignRight.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.orderEnd);
            this.groupBox3.Controls.Add(this.orderBeginning);
            this.groupBox3.Location = new System.Drawing.Point(272, 131);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(250, 52);
            this.groupBox3.TabIndex = 21;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Placement";
            // 
            // orderBeginning
            // 
            this.orderBeginning.AutoSize = true;
            this.orderBeginning.Location = new System.Drawing.Point(22, 19);
            this.orderBeginning.Name = "orderBeginning";
            this.orderBeginning.TabIndex = 19;
            this.orderBeginning.TabStop = true;
            this.orderBeginning.Text = "Before content";
            this.orderBeginning.UseVisualStyleBackColor = true;
            // 
            // orderEnd
            // 
            this.orderEnd.AutoSize = true;
            this.orderEnd.Location = new System.Drawing.Point(132, 19);
            this.orderEnd.Name = "orderEnd";
            this.orderEnd.TabIndex = 20;
            this.orderEnd.TabStop = true;
            this.orderEnd.Text = "After content";
            this.orderEnd.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.fontSizeCombo);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(532, 131);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(240, 52);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Format";
            // 
            // fontSizeCombo
            // 
            this.fontSizeCombo.FormattingEnabled = true;
            this.fontSizeCombo.Items.AddRange(new object[] {
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.fontSizeCombo.Location = new System.Drawing.Point(85, 19);
            this.fontSizeCombo.Name = "fontSizeCombo";
            this.fontSizeCombo.Size = new System.Drawing.Size(112, 21);
            this.fontSizeCombo.TabIndex = 21;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(28, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 22;
            this.label5.Text = "Font Size";
            // 
            // frmPrintHeaderDesign
            // 
            this.AcceptButton = this.OKBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(803, 258);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OKBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrintHeaderDesign";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Custom Header Design";
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox fontSizeCombo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton alignLeft;
        private System.Windows.Forms.RadioButton alignCenter;
        private System.Windows.Forms.RadioButton alignRight;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton orderBeginning;
        private System.Windows.Forms.RadioButton orderEnd;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox header1;
        private System.Windows.Forms.TextBox header2;
        private System.Windows.Forms.TextBox header3;
    }
}
