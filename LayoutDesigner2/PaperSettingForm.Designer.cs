namespace LayoutDesigner2
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class PaperSettingForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxPrinter;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxWidth;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxHeight;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxTop;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxBottom;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxLeft;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxRight;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBoxBeforeImage;
        private System.Windows.Forms.CheckBox checkBoxAfterImage;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxBeforeDensity;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxAfterDensity;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxGrid;
        private System.Windows.Forms.CheckBox checkBoxGridView;
        private System.Windows.Forms.CheckBox checkBoxMagnet;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCANCEL;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// ﾃﾞｻﾞｲﾅｰ ｻﾎﾟｰﾄに必要なﾒｿｯﾄﾞです。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxPrinter = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxWidth = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxHeight = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxTop = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxBottom = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxLeft = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxRight = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBoxBeforeImage = new System.Windows.Forms.CheckBox();
            this.checkBoxAfterImage = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxBeforeDensity = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxAfterDensity = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxGrid = new System.Windows.Forms.TextBox();
            this.checkBoxGridView = new System.Windows.Forms.CheckBox();
            this.checkBoxMagnet = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCANCEL = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 12);
            this.label1.TabIndex = 0;
            // 
            // comboBoxPrinter
            // 
            this.comboBoxPrinter.Location = new System.Drawing.Point(120, 12);
            this.comboBoxPrinter.Name = "comboBoxPrinter";
            this.comboBoxPrinter.Size = new System.Drawing.Size(100, 20);
            this.comboBoxPrinter.TabIndex = 1;
            this.comboBoxPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxWidth);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBoxHeight);
            this.groupBox1.Location = new System.Drawing.Point(12, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(170, 80);
            this.groupBox1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 0;
            // 
            // textBoxWidth
            // 
            this.textBoxWidth.Location = new System.Drawing.Point(100, 21);
            this.textBoxWidth.Name = "textBoxWidth";
            this.textBoxWidth.Size = new System.Drawing.Size(45, 19);
            this.textBoxWidth.TabIndex = 1;
            this.textBoxWidth.MaxLength = 3;
            this.textBoxWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 2;
            // 
            // textBoxHeight
            // 
            this.textBoxHeight.Location = new System.Drawing.Point(100, 49);
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.Size = new System.Drawing.Size(45, 19);
            this.textBoxHeight.TabIndex = 3;
            this.textBoxHeight.MaxLength = 4;
            this.textBoxHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.textBoxTop);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.textBoxBottom);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.textBoxLeft);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.textBoxRight);
            this.groupBox2.Location = new System.Drawing.Point(192, 45);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 80);
            this.groupBox2.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 12);
            this.label4.TabIndex = 0;
            // 
            // textBoxTop
            // 
            this.textBoxTop.Location = new System.Drawing.Point(48, 21);
            this.textBoxTop.Name = "textBoxTop";
            this.textBoxTop.Size = new System.Drawing.Size(40, 19);
            this.textBoxTop.TabIndex = 1;
            this.textBoxTop.MaxLength = 3;
            this.textBoxTop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(98, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 2;
            // 
            // textBoxBottom
            // 
            this.textBoxBottom.Location = new System.Drawing.Point(150, 21);
            this.textBoxBottom.Name = "textBoxBottom";
            this.textBoxBottom.Size = new System.Drawing.Size(40, 19);
            this.textBoxBottom.TabIndex = 3;
            this.textBoxBottom.MaxLength = 3;
            this.textBoxBottom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 12);
            this.label6.TabIndex = 4;
            // 
            // textBoxLeft
            // 
            this.textBoxLeft.Location = new System.Drawing.Point(48, 49);
            this.textBoxLeft.Name = "textBoxLeft";
            this.textBoxLeft.Size = new System.Drawing.Size(40, 19);
            this.textBoxLeft.TabIndex = 5;
            this.textBoxLeft.MaxLength = 3;
            this.textBoxLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(98, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 12);
            this.label7.TabIndex = 6;
            // 
            // textBoxRight
            // 
            this.textBoxRight.Location = new System.Drawing.Point(150, 49);
            this.textBoxRight.Name = "textBoxRight";
            this.textBoxRight.Size = new System.Drawing.Size(40, 19);
            this.textBoxRight.TabIndex = 7;
            this.textBoxRight.MaxLength = 3;
            this.textBoxRight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBoxBeforeImage);
            this.groupBox3.Controls.Add(this.checkBoxAfterImage);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.textBoxBeforeDensity);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.textBoxAfterDensity);
            this.groupBox3.Location = new System.Drawing.Point(12, 135);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(380, 130);
            this.groupBox3.TabIndex = 4;
            // 
            // checkBoxBeforeImage
            // 
            this.checkBoxBeforeImage.AutoSize = true;
            this.checkBoxBeforeImage.Location = new System.Drawing.Point(10, 20);
            this.checkBoxBeforeImage.Name = "checkBoxBeforeImage";
            this.checkBoxBeforeImage.Size = new System.Drawing.Size(200, 16);
            this.checkBoxBeforeImage.TabIndex = 0;
            // 
            // checkBoxAfterImage
            // 
            this.checkBoxAfterImage.AutoSize = true;
            this.checkBoxAfterImage.Location = new System.Drawing.Point(10, 45);
            this.checkBoxAfterImage.Name = "checkBoxAfterImage";
            this.checkBoxAfterImage.Size = new System.Drawing.Size(200, 16);
            this.checkBoxAfterImage.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 76);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 12);
            this.label8.TabIndex = 2;
            // 
            // textBoxBeforeDensity
            // 
            this.textBoxBeforeDensity.Location = new System.Drawing.Point(200, 73);
            this.textBoxBeforeDensity.Name = "textBoxBeforeDensity";
            this.textBoxBeforeDensity.Size = new System.Drawing.Size(45, 19);
            this.textBoxBeforeDensity.TabIndex = 3;
            this.textBoxBeforeDensity.MaxLength = 3;
            this.textBoxBeforeDensity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 104);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(150, 12);
            this.label9.TabIndex = 4;
            // 
            // textBoxAfterDensity
            // 
            this.textBoxAfterDensity.Location = new System.Drawing.Point(200, 101);
            this.textBoxAfterDensity.Name = "textBoxAfterDensity";
            this.textBoxAfterDensity.Size = new System.Drawing.Size(45, 19);
            this.textBoxAfterDensity.TabIndex = 5;
            this.textBoxAfterDensity.MaxLength = 3;
            this.textBoxAfterDensity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.textBoxGrid);
            this.groupBox4.Controls.Add(this.checkBoxGridView);
            this.groupBox4.Controls.Add(this.checkBoxMagnet);
            this.groupBox4.Location = new System.Drawing.Point(12, 275);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(380, 75);
            this.groupBox4.TabIndex = 5;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 12);
            this.label10.TabIndex = 0;
            // 
            // textBoxGrid
            // 
            this.textBoxGrid.Location = new System.Drawing.Point(120, 21);
            this.textBoxGrid.Name = "textBoxGrid";
            this.textBoxGrid.Size = new System.Drawing.Size(45, 19);
            this.textBoxGrid.TabIndex = 1;
            this.textBoxGrid.MaxLength = 2;
            this.textBoxGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // checkBoxGridView
            // 
            this.checkBoxGridView.AutoSize = true;
            this.checkBoxGridView.Location = new System.Drawing.Point(10, 50);
            this.checkBoxGridView.Name = "checkBoxGridView";
            this.checkBoxGridView.Size = new System.Drawing.Size(150, 16);
            this.checkBoxGridView.TabIndex = 2;
            // 
            // checkBoxMagnet
            // 
            this.checkBoxMagnet.AutoSize = true;
            this.checkBoxMagnet.Location = new System.Drawing.Point(200, 50);
            this.checkBoxMagnet.Name = "checkBoxMagnet";
            this.checkBoxMagnet.Size = new System.Drawing.Size(150, 16);
            this.checkBoxMagnet.TabIndex = 3;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(226, 362);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCANCEL
            // 
            this.buttonCANCEL.Location = new System.Drawing.Point(312, 362);
            this.buttonCANCEL.Name = "buttonCANCEL";
            this.buttonCANCEL.Size = new System.Drawing.Size(80, 25);
            this.buttonCANCEL.TabIndex = 7;
            this.buttonCANCEL.Click += new System.EventHandler(this.buttonCANCEL_Click);
            this.buttonCANCEL.UseVisualStyleBackColor = true;
            // 
            // PaperSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(404, 399);
            this.Controls.Add(this.buttonCANCEL);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.comboBoxPrinter);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaperSettingForm";
            this.Load += new System.EventHandler(this.PaperSettingForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PaperSettingForm_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
