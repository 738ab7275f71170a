using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LayoutDesigner2
{
    public partial class StandaloneModeMacro : Form
    {
        private IContainer components;
        private ListBox listBoxRight;
        private Label label3;
        private Button buttonStartDown;
        private Button buttonStartUp;
        private Button buttonStartDel;
        private Button buttonStartChg;
        private Button buttonStartAdd;
        private ListBox listBoxLeft;
        private Label label2;
        private TextBox textBoxDisplayText;
        private Label label1;
        private Label label4;
        private ComboBox comboBoxSelectNo;
        private Button buttonCANCEL;
        private Button buttonREGIST;
        private ComboBox comboBox_printer_name;
        private Label label5;
        private Label label6;
        private Label label7;
        private TextBox textBox_quant;
        private Button buttonSAVE;
        private Button buttonLOAD;
        private TextBox textBox_param1;
        private TextBox textBox_param2;
        private TextBox textBox_param3;
        private TextBox textBox_param4;
        private TextBox textBox_param5;
        private TextBox textBox_param6;
        private Label label8;
        private TextBox textBox_initial_value;
        private Label label9;
        private TextBox textBox_qrdata;
        private Label label10;
        private TextBox textBox_vrdata;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandaloneModeMacro));
            this.listBoxRight = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonStartDown = new System.Windows.Forms.Button();
            this.buttonStartUp = new System.Windows.Forms.Button();
            this.buttonStartDel = new System.Windows.Forms.Button();
            this.buttonStartChg = new System.Windows.Forms.Button();
            this.buttonStartAdd = new System.Windows.Forms.Button();
            this.listBoxLeft = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxDisplayText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxSelectNo = new System.Windows.Forms.ComboBox();
            this.buttonCANCEL = new System.Windows.Forms.Button();
            this.buttonREGIST = new System.Windows.Forms.Button();
            this.comboBox_printer_name = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_quant = new System.Windows.Forms.TextBox();
            this.buttonSAVE = new System.Windows.Forms.Button();
            this.buttonLOAD = new System.Windows.Forms.Button();
            this.textBox_param1 = new System.Windows.Forms.TextBox();
            this.textBox_param2 = new System.Windows.Forms.TextBox();
            this.textBox_param3 = new System.Windows.Forms.TextBox();
            this.textBox_param4 = new System.Windows.Forms.TextBox();
            this.textBox_param5 = new System.Windows.Forms.TextBox();
            this.textBox_param6 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox_initial_value = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_qrdata = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_vrdata = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // listBoxRight
            // 
            this.listBoxRight.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxRight, "listBoxRight");
            this.listBoxRight.Name = "listBoxRight";
            this.listBoxRight.TabStop = false;
            this.listBoxRight.SelectedIndexChanged += new System.EventHandler(this.listBoxStartRight_SelectedIndexChanged);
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
            this.buttonStartDown.Click += new System.EventHandler(this.buttonStartDown_Click);
            // 
            // buttonStartUp
            // 
            resources.ApplyResources(this.buttonStartUp, "buttonStartUp");
            this.buttonStartUp.Name = "buttonStartUp";
            this.buttonStartUp.UseVisualStyleBackColor = true;
            this.buttonStartUp.Click += new System.EventHandler(this.buttonStartUp_Click);
            // 
            // buttonStartDel
            // 
            resources.ApplyResources(this.buttonStartDel, "buttonStartDel");
            this.buttonStartDel.Name = "buttonStartDel";
            this.buttonStartDel.UseVisualStyleBackColor = true;
            this.buttonStartDel.Click += new System.EventHandler(this.buttonStartDel_Click);
            // 
            // buttonStartChg
            // 
            resources.ApplyResources(this.buttonStartChg, "buttonStartChg");
            this.buttonStartChg.Name = "buttonStartChg";
            this.buttonStartChg.UseVisualStyleBackColor = true;
            this.buttonStartChg.Click += new System.EventHandler(this.buttonStartChg_Click);
            // 
            // buttonStartAdd
            // 
            resources.ApplyResources(this.buttonStartAdd, "buttonStartAdd");
            this.buttonStartAdd.Name = "buttonStartAdd";
            this.buttonStartAdd.UseVisualStyleBackColor = true;
            this.buttonStartAdd.Click += new System.EventHandler(this.buttonStartAdd_Click);
            // 
            // listBoxLeft
            // 
            this.listBoxLeft.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxLeft, "listBoxLeft");
            this.listBoxLeft.Name = "listBoxLeft";
            this.listBoxLeft.TabStop = false;
            this.listBoxLeft.SelectedIndexChanged += new System.EventHandler(this.listBoxStartLeft_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBoxDisplayText
            // 
            this.textBoxDisplayText.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxDisplayText, "textBoxDisplayText");
            this.textBoxDisplayText.Name = "textBoxDisplayText";
            this.textBoxDisplayText.TabStop = false;
            this.textBoxDisplayText.TextChanged += new System.EventHandler(this.textBoxDisplayText_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // comboBoxSelectNo
            // 
            this.comboBoxSelectNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectNo.FormattingEnabled = true;
            this.comboBoxSelectNo.Items.AddRange(new object[] {
            resources.GetString("comboBoxSelectNo.Items"),
            resources.GetString("comboBoxSelectNo.Items1"),
            resources.GetString("comboBoxSelectNo.Items2")});
            resources.ApplyResources(this.comboBoxSelectNo, "comboBoxSelectNo");
            this.comboBoxSelectNo.Name = "comboBoxSelectNo";
            this.comboBoxSelectNo.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectNo_SelectedIndexChanged);
            // 
            // buttonCANCEL
            // 
            resources.ApplyResources(this.buttonCANCEL, "buttonCANCEL");
            this.buttonCANCEL.Name = "buttonCANCEL";
            this.buttonCANCEL.UseVisualStyleBackColor = true;
            this.buttonCANCEL.Click += new System.EventHandler(this.buttonCANCEL_Click);
            // 
            // buttonREGIST
            // 
            resources.ApplyResources(this.buttonREGIST, "buttonREGIST");
            this.buttonREGIST.Name = "buttonREGIST";
            this.buttonREGIST.UseVisualStyleBackColor = true;
            this.buttonREGIST.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // comboBox_printer_name
            // 
            this.comboBox_printer_name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_printer_name.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_printer_name, "comboBox_printer_name");
            this.comboBox_printer_name.Name = "comboBox_printer_name";
            this.comboBox_printer_name.SelectedIndexChanged += new System.EventHandler(this.comboBox_printer_name_SelectedIndexChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // textBox_quant
            // 
            resources.ApplyResources(this.textBox_quant, "textBox_quant");
            this.textBox_quant.Name = "textBox_quant";
            this.textBox_quant.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // buttonSAVE
            // 
            resources.ApplyResources(this.buttonSAVE, "buttonSAVE");
            this.buttonSAVE.Name = "buttonSAVE";
            this.buttonSAVE.UseVisualStyleBackColor = true;
            this.buttonSAVE.Click += new System.EventHandler(this.buttonSAVE_Click);
            // 
            // buttonLOAD
            // 
            resources.ApplyResources(this.buttonLOAD, "buttonLOAD");
            this.buttonLOAD.Name = "buttonLOAD";
            this.buttonLOAD.UseVisualStyleBackColor = true;
            this.buttonLOAD.Click += new System.EventHandler(this.buttonLOAD_Click);
            // 
            // textBox_param1
            // 
            resources.ApplyResources(this.textBox_param1, "textBox_param1");
            this.textBox_param1.Name = "textBox_param1";
            this.textBox_param1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // textBox_param2
            // 
            resources.ApplyResources(this.textBox_param2, "textBox_param2");
            this.textBox_param2.Name = "textBox_param2";
            this.textBox_param2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // textBox_param3
            // 
            resources.ApplyResources(this.textBox_param3, "textBox_param3");
            this.textBox_param3.Name = "textBox_param3";
            this.textBox_param3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // textBox_param4
            // 
            resources.ApplyResources(this.textBox_param4, "textBox_param4");
            this.textBox_param4.Name = "textBox_param4";
            this.textBox_param4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // textBox_param5
            // 
            resources.ApplyResources(this.textBox_param5, "textBox_param5");
            this.textBox_param5.Name = "textBox_param5";
            this.textBox_param5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // textBox_param6
            // 
            resources.ApplyResources(this.textBox_param6, "textBox_param6");
            this.textBox_param6.Name = "textBox_param6";
            this.textBox_param6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // textBox_initial_value
            // 
            resources.ApplyResources(this.textBox_initial_value, "textBox_initial_value");
            this.textBox_initial_value.Name = "textBox_initial_value";
            this.textBox_initial_value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // textBox_qrdata
            // 
            resources.ApplyResources(this.textBox_qrdata, "textBox_qrdata");
            this.textBox_qrdata.Name = "textBox_qrdata";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // textBox_vrdata
            // 
            resources.ApplyResources(this.textBox_vrdata, "textBox_vrdata");
            this.textBox_vrdata.Name = "textBox_vrdata";
            // 
            // StandaloneModeMacro
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.textBox_vrdata);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBox_qrdata);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBox_initial_value);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBox_param6);
            this.Controls.Add(this.textBox_param5);
            this.Controls.Add(this.textBox_param4);
            this.Controls.Add(this.textBox_param3);
            this.Controls.Add(this.textBox_param2);
            this.Controls.Add(this.textBox_param1);
            this.Controls.Add(this.buttonLOAD);
            this.Controls.Add(this.buttonSAVE);
            this.Controls.Add(this.textBox_quant);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBox_printer_name);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.buttonCANCEL);
            this.Controls.Add(this.buttonREGIST);
            this.Controls.Add(this.comboBoxSelectNo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxDisplayText);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBoxRight);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonStartDown);
            this.Controls.Add(this.buttonStartUp);
            this.Controls.Add(this.buttonStartDel);
            this.Controls.Add(this.buttonStartChg);
            this.Controls.Add(this.buttonStartAdd);
            this.Controls.Add(this.listBoxLeft);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StandaloneModeMacro";
            this.Load += new System.EventHandler(this.StandaloneModeMacro_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
