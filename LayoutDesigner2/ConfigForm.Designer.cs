namespace LayoutDesigner2
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class ConfigForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox checkBoxImagePrint;
        private System.Windows.Forms.CheckBox checkBoxAutoSave;
        private System.Windows.Forms.CheckBox checkBoxCompressPrint;
        private System.Windows.Forms.CheckBox checkBoxPageMode;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxJwtUrl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxLicenseUrl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxServer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxJwtKey;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxLicenseKey;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxEncryptKey;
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
            this.checkBoxImagePrint = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoSave = new System.Windows.Forms.CheckBox();
            this.checkBoxCompressPrint = new System.Windows.Forms.CheckBox();
            this.checkBoxPageMode = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxJwtUrl = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxLicenseUrl = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxServer = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxJwtKey = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxLicenseKey = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxEncryptKey = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCANCEL = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxImagePrint
            // 
            this.checkBoxImagePrint.AutoSize = true;
            this.checkBoxImagePrint.Location = new System.Drawing.Point(12, 12);
            this.checkBoxImagePrint.Name = "checkBoxImagePrint";
            this.checkBoxImagePrint.Size = new System.Drawing.Size(300, 16);
            this.checkBoxImagePrint.TabIndex = 0;
            // 
            // checkBoxAutoSave
            // 
            this.checkBoxAutoSave.AutoSize = true;
            this.checkBoxAutoSave.Location = new System.Drawing.Point(12, 36);
            this.checkBoxAutoSave.Name = "checkBoxAutoSave";
            this.checkBoxAutoSave.Size = new System.Drawing.Size(300, 16);
            this.checkBoxAutoSave.TabIndex = 1;
            // 
            // checkBoxCompressPrint
            // 
            this.checkBoxCompressPrint.AutoSize = true;
            this.checkBoxCompressPrint.Location = new System.Drawing.Point(12, 60);
            this.checkBoxCompressPrint.Name = "checkBoxCompressPrint";
            this.checkBoxCompressPrint.Size = new System.Drawing.Size(300, 16);
            this.checkBoxCompressPrint.TabIndex = 2;
            // 
            // checkBoxPageMode
            // 
            this.checkBoxPageMode.AutoSize = true;
            this.checkBoxPageMode.Location = new System.Drawing.Point(12, 84);
            this.checkBoxPageMode.Name = "checkBoxPageMode";
            this.checkBoxPageMode.Size = new System.Drawing.Size(300, 16);
            this.checkBoxPageMode.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxJwtUrl);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxLicenseUrl);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBoxServer);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBoxJwtKey);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.textBoxLicenseKey);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.textBoxEncryptKey);
            this.groupBox1.Location = new System.Drawing.Point(12, 112);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(430, 180);
            this.groupBox1.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 12);
            this.label1.TabIndex = 0;
            // 
            // textBoxJwtUrl
            // 
            this.textBoxJwtUrl.Location = new System.Drawing.Point(110, 22);
            this.textBoxJwtUrl.Name = "textBoxJwtUrl";
            this.textBoxJwtUrl.Size = new System.Drawing.Size(310, 19);
            this.textBoxJwtUrl.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 12);
            this.label2.TabIndex = 2;
            // 
            // textBoxLicenseUrl
            // 
            this.textBoxLicenseUrl.Location = new System.Drawing.Point(110, 47);
            this.textBoxLicenseUrl.Name = "textBoxLicenseUrl";
            this.textBoxLicenseUrl.Size = new System.Drawing.Size(310, 19);
            this.textBoxLicenseUrl.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 12);
            this.label3.TabIndex = 4;
            // 
            // textBoxServer
            // 
            this.textBoxServer.Location = new System.Drawing.Point(110, 72);
            this.textBoxServer.Name = "textBoxServer";
            this.textBoxServer.Size = new System.Drawing.Size(310, 19);
            this.textBoxServer.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 12);
            this.label4.TabIndex = 6;
            // 
            // textBoxJwtKey
            // 
            this.textBoxJwtKey.Location = new System.Drawing.Point(110, 97);
            this.textBoxJwtKey.Name = "textBoxJwtKey";
            this.textBoxJwtKey.Size = new System.Drawing.Size(310, 19);
            this.textBoxJwtKey.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 12);
            this.label5.TabIndex = 8;
            // 
            // textBoxLicenseKey
            // 
            this.textBoxLicenseKey.Location = new System.Drawing.Point(110, 122);
            this.textBoxLicenseKey.Name = "textBoxLicenseKey";
            this.textBoxLicenseKey.Size = new System.Drawing.Size(310, 19);
            this.textBoxLicenseKey.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 150);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 12);
            this.label6.TabIndex = 10;
            // 
            // textBoxEncryptKey
            // 
            this.textBoxEncryptKey.Location = new System.Drawing.Point(110, 147);
            this.textBoxEncryptKey.Name = "textBoxEncryptKey";
            this.textBoxEncryptKey.Size = new System.Drawing.Size(310, 19);
            this.textBoxEncryptKey.TabIndex = 11;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(276, 302);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCANCEL
            // 
            this.buttonCANCEL.Location = new System.Drawing.Point(362, 302);
            this.buttonCANCEL.Name = "buttonCANCEL";
            this.buttonCANCEL.Size = new System.Drawing.Size(80, 25);
            this.buttonCANCEL.TabIndex = 6;
            this.buttonCANCEL.Click += new System.EventHandler(this.buttonCANCEL_Click);
            this.buttonCANCEL.UseVisualStyleBackColor = true;
            // 
            // ConfigForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(454, 339);
            this.Controls.Add(this.buttonCANCEL);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBoxPageMode);
            this.Controls.Add(this.checkBoxCompressPrint);
            this.Controls.Add(this.checkBoxAutoSave);
            this.Controls.Add(this.checkBoxImagePrint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.Load += new System.EventHandler(this.ConfigForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConfigForm_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
