namespace Scheduler
{
    partial class frmPrintFooterDesign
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
            this.placement3 = new System.Windows.Forms.RadioButton();
            this.placement2 = new System.Windows.Forms.RadioButton();
            this.placement1 = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.footerRight5 = new System.Windows.Forms.TextBox();
            this.footerRight4 = new System.Windows.Forms.TextBox();
            this.footerRight3 = new System.Windows.Forms.TextBox();
            this.footerRight2 = new System.Windows.Forms.TextBox();
            this.footerRight1 = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.footerCenter5 = new System.Windows.Forms.TextBox();
            this.footerCenter4 = new System.Windows.Forms.TextBox();
            this.footerCenter3 = new System.Windows.Forms.TextBox();
            this.footerCenter2 = new System.Windows.Forms.TextBox();
            this.footerCenter1 = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.footerLeft5 = new System.Windows.Forms.TextBox();
            this.footerLeft4 = new System.Windows.Forms.TextBox();
            this.footerLeft3 = new System.Windows.Forms.TextBox();
            this.footerLeft2 = new System.Windows.Forms.TextBox();
            this.footerLeft1 = new System.Windows.Forms.TextBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(628, 276);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(80, 24);
            this.CancelBtn.TabIndex = 7;
            this.CancelBtn.Text = "Cancel";
            // 
            // OKBtn
            // 
            this.OKBtn.Location = new System.Drawing.Point(711, 276);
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
            this.groupBox2.Controls.Add(this.groupBox7);
            this.groupBox2.Controls.Add(this.groupBox6);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Location = new System.Drawing.Point(7, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(784, 247);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Custom Footer Design";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.fontSizeCombo);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(362, 183);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(243, 52);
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
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.placement3);
            this.groupBox8.Controls.Add(this.placement2);
            this.groupBox8.Controls.Add(this.placement1);
            this.groupBox8.Location = new System.Drawing.Point(12, 183);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(334, 52);
            this.groupBox8.TabIndex = 20;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Placement";
            // 
            // placement3
            // 
            this.placement3.AutoSize = true;
            this.placement3.Location = new System.Drawing.Point(215, 19);
            this.placement3.Name = "placement3";
            this.placement3.Size = new System.Drawing.Size(86, 17);
            this.placement3.TabIndex = 21;
            this.placement3.TabStop = true;
            this.placement3.Text = "After content";
            this.placement3.UseVisualStyleBackColor = true;
            // 
            // placement2
            // 
            this.placement2.AutoSize = true;
            this.placement2.Location = new System.Drawing.Point(138, 19);
            this.placement2.Name = "placement2";
            this.placement2.Size = new System.Drawing.Size(56, 17);
            this.placement2.TabIndex = 20;
            this.placement2.TabStop = true;
            this.placement2.Text = "Center";
            this.placement2.UseVisualStyleBackColor = true;
            // 
            // placement1
            // 
            this.placement1.AutoSize = true;
            this.placement1.Location = new System.Drawing.Point(22, 19);
            this.placement1.Name = "placement1";
            this.placement1.Size = new System.Drawing.Size(97, 17);
            this.placement1.TabIndex = 19;
            this.placement1.TabStop = true;
            this.placement1.Text = "Bottom of page";
            this.placement1.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.footerRight5);
            this.groupBox7.Controls.Add(this.footerRight4);
            this.groupBox7.Controls.Add(this.footerRight3);
            this.groupBox7.Controls.Add(this.footerRight2);
            this.groupBox7.Controls.Add(this.footerRight1);
            this.groupBox7.Location = new System.Drawing.Point(528, 19);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(244, 158);
            this.groupBox7.TabIndex = 2;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Custom Footer Right";
            // 
            // footerRight5
            // 
            this.footerRight5.Location = new System.Drawing.Point(12, 123);
            this.footerRight5.Name = "footerRight5";
            this.footerRight5.Size = new System.Drawing.Size(226, 20);
            this.footerRight5.TabIndex = 26;
            this.footerRight5.Leave += new System.EventHandler(this.footerRight5_Leave);
            // 
            // footerRight4
            // 
            this.footerRight4.Location = new System.Drawing.Point(12, 97);
            this.footerRight4.Name = "footerRight4";
            this.footerRight4.Size = new System.Drawing.Size(226, 20);
            this.footerRight4.TabIndex = 25;
            this.footerRight4.Leave += new System.EventHandler(this.footerRight4_Leave);
            // 
            // footerRight3
            // 
            this.footerRight3.Location = new System.Drawing.Point(12, 71);
            this.footerRight3.Name = "footerRight3";
            this.footerRight3.Size = new System.Drawing.Size(226, 20);
            this.footerRight3.TabIndex = 24;
            this.footerRight3.Leave += new System.EventHandler(this.footerRight3_Leave);
            // 
            // footerRight2
            // 
            this.footerRight2.Location = new System.Drawing.Point(12, 45);
            this.footerRight2.Name = "footerRight2";
            this.footerRight2.Size = new System.Drawing.Size(226, 20);
            this.footerRight2.TabIndex = 23;
            this.footerRight2.Leave += new System.EventHandler(this.footerRight2_Leave);
            // 
            // footerRight1
            // 
            this.footerRight1.Location = new System.Drawing.Point(12, 19);
            this.footerRight1.Name = "footerRight1";
            this.footerRight1.Size = new System.Drawing.Size(226, 20);
            this.footerRight1.TabIndex = 22;
            this.footerRight1.Leave += new System.EventHandler(this.footerRight1_Leave);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.footerCenter5);
            this.groupBox6.Controls.Add(this.footerCenter4);
            this.groupBox6.Controls.Add(this.footerCenter3);
            this.groupBox6.Controls.Add(this.footerCenter2);
            this.groupBox6.Controls.Add(this.footerCenter1);
            this.groupBox6.Location = new System.Drawing.Point(270, 19);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(244, 158);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Custom Footer Center";
            // 
            // footerCenter5
            // 
            this.footerCenter5.Location = new System.Drawing.Point(12, 123);
            this.footerCenter5.Name = "footerCenter5";
            this.footerCenter5.Size = new System.Drawing.Size(226, 20);
            this.footerCenter5.TabIndex = 26;
            this.footerCenter5.Leave += new System.EventHandler(this.footerCenter5_Leave);
            // 
            // footerCenter4
            // 
            this.footerCenter4.Location = new System.Drawing.Point(12, 97);
            this.footerCenter4.Name = "footerCenter4";
            this.footerCenter4.Size = new System.Drawing.Size(226, 20);
            this.footerCenter4.TabIndex = 25;
            this.footerCenter4.Leave += new System.EventHandler(this.footerCenter4_Leave);
            // 
            // footerCenter3
            // 
            this.footerCenter3.Location = new System.Drawing.Point(12, 71);
            this.footerCenter3.Name = "footerCenter3";
            this.footerCenter3.Size = new System.Drawing.Size(226, 20);
            this.footerCenter3.TabIndex = 24;
            this.footerCenter3.Leave += new System.EventHandler(this.footerCenter3_Leave);
            // 
            // footerCenter2
            // 
            this.footerCenter2.Location = new System.Drawing.Point(12, 45);
            this.footerCenter2.Name = "footerCenter2";
            this.footerCenter2.Size = new System.Drawing.Size(226, 20);
            this.footerCenter2.TabIndex = 23;
            this.footerCenter2.Leave += new System.EventHandler(this.footerCenter2_Leave);
            // 
            // footerCenter1
            // 
            this.footerCenter1.Location = new System.Drawing.Point(12, 19);
            this.footerCenter1.Name = "footerCenter1";
            this.footerCenter1.Size = new System.Drawing.Size(226, 20);
            this.footerCenter1.TabIndex = 22;
            this.footerCenter1.Leave += new System.EventHandler(this.footerCenter1_Leave);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.footerLeft5);
            this.groupBox5.Controls.Add(this.footerLeft4);
            this.groupBox5.Controls.Add(this.footerLeft3);
            this.groupBox5.Controls.Add(this.footerLeft2);
            this.groupBox5.Controls.Add(this.footerLeft1);
            this.groupBox5.Location = new System.Drawing.Point(12, 19);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(244, 158);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Custom Footer Left";
            // 
            // footerLeft5
            // 
            this.footerLeft5.Location = new System.Drawing.Point(12, 123);
            this.footerLeft5.Name = "footerLeft5";
            this.footerLeft5.Size = new System.Drawing.Size(226, 20);
            this.footerLeft5.TabIndex = 22;
            this.footerLeft5.Leave += new System.EventHandler(this.footerLeft5_Leave);
            // 
            // footerLeft4
            // 
            this.footerLeft4.Location = new System.Drawing.Point(12, 97);
            this.footerLeft4.Name = "footerLeft4";
            this.footerLeft4.Size = new System.Drawing.Size(226, 20);
            this.footerLeft4.TabIndex = 21;
            this.footerLeft4.Leave += new System.EventHandler(this.footerLeft4_Leave);
            // 
            // footerLeft3
            // 
            this.footerLeft3.Location = new System.Drawing.Point(12, 71);
            this.footerLeft3.Name = "footerLeft3";
            this.footerLeft3.Size = new System.Drawing.Size(226, 20);
            this.footerLeft3.TabIndex = 2;
            this.footerLeft3.Leave += new System.EventHandler(this.footerLeft3_Leave);
            // 
            // footerLeft2
            // 
            this.footerLeft2.Location = new System.Drawing.Point(12, 45);
            this.footerLeft2.Name = "footerLeft2";
            this.footerLeft2.Size = new System.Drawing.Size(226, 20);
            this.footerLeft2.TabIndex = 1;
            this.footerLeft2.Leave += new System.EventHandler(this.footerLeft2_Leave);
            // 
            // footerLeft1
            // 
            this.footerLeft1.Location = new System.Drawing.Point(12, 19);
            this.footerLeft1.Name = "footerLeft1";
            this.footerLeft1.Size = new System.Drawing.Size(226, 20);
            this.footerLeft1.TabIndex = 0;
            this.footerLeft1.Leave += new System.EventHandler(this.footerLeft1_Leave);
            // 
            // frmPrintFooterDesign
            // 
            this.AcceptButton = this.OKBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(803, 312);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OKBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrintFooterDesign";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Custom Footer Design";
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton placement2;
        private System.Windows.Forms.RadioButton placement1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox footerLeft3;
        private System.Windows.Forms.TextBox footerLeft2;
        private System.Windows.Forms.TextBox footerLeft1;
        private System.Windows.Forms.TextBox footerLeft4;
        private System.Windows.Forms.TextBox footerRight4;
        private System.Windows.Forms.TextBox footerRight3;
        private System.Windows.Forms.TextBox footerRight2;
        private System.Windows.Forms.TextBox footerRight1;
        private System.Windows.Forms.TextBox footerCenter4;
        private System.Windows.Forms.TextBox footerCenter3;
        private System.Windows.Forms.TextBox footerCenter2;
        private System.Windows.Forms.TextBox footerCenter1;
        private System.Windows.Forms.RadioButton placement3;
        private System.Windows.Forms.TextBox footerRight5;
        private System.Windows.Forms.TextBox footerCenter5;
        private System.Windows.Forms.TextBox footerLeft5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox fontSizeCombo;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
