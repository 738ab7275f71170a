using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LayoutDesigner2
{
    public partial class PrintForm : Form
    {
        private IContainer components;
        private Label label1;
        private ComboBox comboBox_printer_name;
        private Label label2;
        private TextBox textBox_copies;
        private Button buttonPRINT;
        private Button buttonCANCEL;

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
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_printer_name = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_copies = new System.Windows.Forms.TextBox();
            this.buttonPRINT = new System.Windows.Forms.Button();
            this.buttonCANCEL = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 20);
            // 
            // comboBox_printer_name
            // 
            this.comboBox_printer_name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_printer_name.Location = new System.Drawing.Point(108, 12);
            this.comboBox_printer_name.Name = "comboBox_printer_name";
            this.comboBox_printer_name.Size = new System.Drawing.Size(220, 21);
            this.comboBox_printer_name.SelectedIndexChanged += new System.EventHandler(this.comboBox_printer_name_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 20);
            // 
            // textBox_copies
            // 
            this.textBox_copies.Location = new System.Drawing.Point(108, 46);
            this.textBox_copies.MaxLength = 4;
            this.textBox_copies.Name = "textBox_copies";
            this.textBox_copies.Size = new System.Drawing.Size(60, 20);
            this.textBox_copies.Text = "1";
            this.textBox_copies.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // buttonPRINT
            // 
            this.buttonPRINT.Location = new System.Drawing.Point(162, 84);
            this.buttonPRINT.Name = "buttonPRINT";
            this.buttonPRINT.Size = new System.Drawing.Size(80, 26);
            this.buttonPRINT.UseVisualStyleBackColor = true;
            this.buttonPRINT.Click += new System.EventHandler(this.buttonPRINT_Click);
            // 
            // buttonCANCEL
            // 
            this.buttonCANCEL.Location = new System.Drawing.Point(248, 84);
            this.buttonCANCEL.Name = "buttonCANCEL";
            this.buttonCANCEL.Size = new System.Drawing.Size(80, 26);
            this.buttonCANCEL.UseVisualStyleBackColor = true;
            this.buttonCANCEL.Click += new System.EventHandler(this.buttonCANCEL_Click);
            // 
            // PrintForm
            // 
            this.AcceptButton = this.buttonPRINT;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCANCEL;
            this.ClientSize = new System.Drawing.Size(340, 122);
            this.Controls.Add(this.buttonCANCEL);
            this.Controls.Add(this.buttonPRINT);
            this.Controls.Add(this.textBox_copies);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox_printer_name);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.PrintForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
