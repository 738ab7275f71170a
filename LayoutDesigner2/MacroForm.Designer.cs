namespace LayoutDesigner2
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class MacroForm
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TextBox textBoxCompoName;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.GroupBox groupBox1;

        private System.Windows.Forms.GroupBox groupBox3;

        private System.Windows.Forms.ComboBox comboBox7;

        private System.Windows.Forms.ComboBox comboBox8;

        private System.Windows.Forms.ComboBox comboBox9;

        private System.Windows.Forms.ComboBox comboBox10;

        private System.Windows.Forms.ComboBox comboBox11;

        private System.Windows.Forms.ComboBox comboBox12;

        private System.Windows.Forms.ListBox listBoxEndRight;

        private System.Windows.Forms.Label label4;

        private System.Windows.Forms.Button buttonEndDown;

        private System.Windows.Forms.Button buttonEndUp;

        private System.Windows.Forms.Button buttonEndDel;

        private System.Windows.Forms.Button buttonEndChg;

        private System.Windows.Forms.Button buttonEndAdd;

        private System.Windows.Forms.ListBox listBoxEndLeft;

        private System.Windows.Forms.Label label5;

        private System.Windows.Forms.GroupBox groupBox2;

        private System.Windows.Forms.ComboBox comboBox6;

        private System.Windows.Forms.ComboBox comboBox5;

        private System.Windows.Forms.ComboBox comboBox4;

        private System.Windows.Forms.ComboBox comboBox3;

        private System.Windows.Forms.ComboBox comboBox2;

        private System.Windows.Forms.ComboBox comboBox1;

        private System.Windows.Forms.ListBox listBoxStartRight;

        private System.Windows.Forms.Label label3;

        private System.Windows.Forms.Button buttonStartDown;

        private System.Windows.Forms.Button buttonStartUp;

        private System.Windows.Forms.Button buttonStartDel;

        private System.Windows.Forms.Button buttonStartChg;

        private System.Windows.Forms.Button buttonStartAdd;

        private System.Windows.Forms.ListBox listBoxStartLeft;

        private System.Windows.Forms.Label label2;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::LayoutDesigner2.MacroForm));
            this.textBoxCompoName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.comboBox9 = new System.Windows.Forms.ComboBox();
            this.comboBox10 = new System.Windows.Forms.ComboBox();
            this.comboBox11 = new System.Windows.Forms.ComboBox();
            this.comboBox12 = new System.Windows.Forms.ComboBox();
            this.listBoxEndRight = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonEndDown = new System.Windows.Forms.Button();
            this.buttonEndUp = new System.Windows.Forms.Button();
            this.buttonEndDel = new System.Windows.Forms.Button();
            this.buttonEndChg = new System.Windows.Forms.Button();
            this.buttonEndAdd = new System.Windows.Forms.Button();
            this.listBoxEndLeft = new System.Windows.Forms.ListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.listBoxStartRight = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonStartDown = new System.Windows.Forms.Button();
            this.buttonStartUp = new System.Windows.Forms.Button();
            this.buttonStartDel = new System.Windows.Forms.Button();
            this.buttonStartChg = new System.Windows.Forms.Button();
            this.buttonStartAdd = new System.Windows.Forms.Button();
            this.listBoxStartLeft = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCANCEL = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxCompoName
            // 
            this.textBoxCompoName.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxCompoName, "textBoxCompoName");
            this.textBoxCompoName.Name = "textBoxCompoName";
            this.textBoxCompoName.ReadOnly = true;
            this.textBoxCompoName.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboBox7);
            this.groupBox3.Controls.Add(this.comboBox8);
            this.groupBox3.Controls.Add(this.comboBox9);
            this.groupBox3.Controls.Add(this.comboBox10);
            this.groupBox3.Controls.Add(this.comboBox11);
            this.groupBox3.Controls.Add(this.comboBox12);
            this.groupBox3.Controls.Add(this.listBoxEndRight);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.buttonEndDown);
            this.groupBox3.Controls.Add(this.buttonEndUp);
            this.groupBox3.Controls.Add(this.buttonEndDel);
            this.groupBox3.Controls.Add(this.buttonEndChg);
            this.groupBox3.Controls.Add(this.buttonEndAdd);
            this.groupBox3.Controls.Add(this.listBoxEndLeft);
            this.groupBox3.Controls.Add(this.label5);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // comboBox7
            // 
            resources.ApplyResources(this.comboBox7, "comboBox7");
            this.comboBox7.FormattingEnabled = true;
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // comboBox8
            // 
            resources.ApplyResources(this.comboBox8, "comboBox8");
            this.comboBox8.FormattingEnabled = true;
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // comboBox9
            // 
            resources.ApplyResources(this.comboBox9, "comboBox9");
            this.comboBox9.FormattingEnabled = true;
            this.comboBox9.Name = "comboBox9";
            this.comboBox9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // comboBox10
            // 
            resources.ApplyResources(this.comboBox10, "comboBox10");
            this.comboBox10.FormattingEnabled = true;
            this.comboBox10.Name = "comboBox10";
            this.comboBox10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // comboBox11
            // 
            resources.ApplyResources(this.comboBox11, "comboBox11");
            this.comboBox11.FormattingEnabled = true;
            this.comboBox11.Name = "comboBox11";
            this.comboBox11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // comboBox12
            // 
            resources.ApplyResources(this.comboBox12, "comboBox12");
            this.comboBox12.FormattingEnabled = true;
            this.comboBox12.Name = "comboBox12";
            this.comboBox12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // listBoxEndRight
            // 
            this.listBoxEndRight.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxEndRight, "listBoxEndRight");
            this.listBoxEndRight.Name = "listBoxEndRight";
            this.listBoxEndRight.TabStop = false;
            this.listBoxEndRight.SelectedIndexChanged += new System.EventHandler(this.listBox3_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // buttonEndDown
            // 
            resources.ApplyResources(this.buttonEndDown, "buttonEndDown");
            this.buttonEndDown.Name = "buttonEndDown";
            this.buttonEndDown.UseVisualStyleBackColor = true;
            this.buttonEndDown.Click += new System.EventHandler(this.button6_Click);
            // 
            // buttonEndUp
            // 
            resources.ApplyResources(this.buttonEndUp, "buttonEndUp");
            this.buttonEndUp.Name = "buttonEndUp";
            this.buttonEndUp.UseVisualStyleBackColor = true;
            this.buttonEndUp.Click += new System.EventHandler(this.button7_Click);
            // 
            // buttonEndDel
            // 
            resources.ApplyResources(this.buttonEndDel, "buttonEndDel");
            this.buttonEndDel.Name = "buttonEndDel";
            this.buttonEndDel.UseVisualStyleBackColor = true;
            this.buttonEndDel.Click += new System.EventHandler(this.button8_Click);
            // 
            // buttonEndChg
            // 
            resources.ApplyResources(this.buttonEndChg, "buttonEndChg");
            this.buttonEndChg.Name = "buttonEndChg";
            this.buttonEndChg.UseVisualStyleBackColor = true;
            this.buttonEndChg.Click += new System.EventHandler(this.button9_Click);
            // 
            // buttonEndAdd
            // 
            resources.ApplyResources(this.buttonEndAdd, "buttonEndAdd");
            this.buttonEndAdd.Name = "buttonEndAdd";
            this.buttonEndAdd.UseVisualStyleBackColor = true;
            this.buttonEndAdd.Click += new System.EventHandler(this.button10_Click);
            // 
            // listBoxEndLeft
            // 
            this.listBoxEndLeft.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxEndLeft, "listBoxEndLeft");
            this.listBoxEndLeft.Name = "listBoxEndLeft";
            this.listBoxEndLeft.TabStop = false;
            this.listBoxEndLeft.SelectedIndexChanged += new System.EventHandler(this.listBox4_SelectedIndexChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBox6);
            this.groupBox2.Controls.Add(this.comboBox5);
            this.groupBox2.Controls.Add(this.comboBox4);
            this.groupBox2.Controls.Add(this.comboBox3);
            this.groupBox2.Controls.Add(this.comboBox2);
            this.groupBox2.Controls.Add(this.comboBox1);
            this.groupBox2.Controls.Add(this.listBoxStartRight);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.buttonStartDown);
            this.groupBox2.Controls.Add(this.buttonStartUp);
            this.groupBox2.Controls.Add(this.buttonStartDel);
            this.groupBox2.Controls.Add(this.buttonStartChg);
            this.groupBox2.Controls.Add(this.buttonStartAdd);
            this.groupBox2.Controls.Add(this.listBoxStartLeft);
            this.groupBox2.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // comboBox6
            // 
            resources.ApplyResources(this.comboBox6, "comboBox6");
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // comboBox5
            // 
            resources.ApplyResources(this.comboBox5, "comboBox5");
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // comboBox4
            // 
            resources.ApplyResources(this.comboBox4, "comboBox4");
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // comboBox3
            // 
            resources.ApplyResources(this.comboBox3, "comboBox3");
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // comboBox2
            // 
            resources.ApplyResources(this.comboBox2, "comboBox2");
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // comboBox1
            // 
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // listBoxStartRight
            // 
            this.listBoxStartRight.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxStartRight, "listBoxStartRight");
            this.listBoxStartRight.Name = "listBoxStartRight";
            this.listBoxStartRight.TabStop = false;
            this.listBoxStartRight.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // buttonStartDown
            // 
            resources.ApplyResources(this.buttonStartDown, "buttonStartDown");
            this.buttonStartDown.Name = "buttonStartDown";
            this.buttonStartDown.UseVisualStyleBackColor = true;
            this.buttonStartDown.Click += new System.EventHandler(this.button5_Click);
            // 
            // buttonStartUp
            // 
            resources.ApplyResources(this.buttonStartUp, "buttonStartUp");
            this.buttonStartUp.Name = "buttonStartUp";
            this.buttonStartUp.UseVisualStyleBackColor = true;
            this.buttonStartUp.Click += new System.EventHandler(this.button4_Click);
            // 
            // buttonStartDel
            // 
            resources.ApplyResources(this.buttonStartDel, "buttonStartDel");
            this.buttonStartDel.Name = "buttonStartDel";
            this.buttonStartDel.UseVisualStyleBackColor = true;
            this.buttonStartDel.Click += new System.EventHandler(this.button3_Click);
            // 
            // buttonStartChg
            // 
            resources.ApplyResources(this.buttonStartChg, "buttonStartChg");
            this.buttonStartChg.Name = "buttonStartChg";
            this.buttonStartChg.UseVisualStyleBackColor = true;
            this.buttonStartChg.Click += new System.EventHandler(this.button2_Click);
            // 
            // buttonStartAdd
            // 
            resources.ApplyResources(this.buttonStartAdd, "buttonStartAdd");
            this.buttonStartAdd.Name = "buttonStartAdd";
            this.buttonStartAdd.UseVisualStyleBackColor = true;
            this.buttonStartAdd.Click += new System.EventHandler(this.button1_Click);
            // 
            // listBoxStartLeft
            // 
            this.listBoxStartLeft.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxStartLeft, "listBoxStartLeft");
            this.listBoxStartLeft.Name = "listBoxStartLeft";
            this.listBoxStartLeft.TabStop = false;
            this.listBoxStartLeft.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.button11_Click);
            // 
            // buttonCANCEL
            // 
            resources.ApplyResources(this.buttonCANCEL, "buttonCANCEL");
            this.buttonCANCEL.Name = "buttonCANCEL";
            this.buttonCANCEL.UseVisualStyleBackColor = true;
            this.buttonCANCEL.Click += new System.EventHandler(this.button12_Click);
            // 
            // MacroForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonCANCEL);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBoxCompoName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MacroForm";
            this.Load += new System.EventHandler(this.DocMacroForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DocMacroForm_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
