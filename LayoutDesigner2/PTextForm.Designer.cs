namespace LayoutDesigner2
{
    partial class PTextForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxCompoName;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.TextBox textBoxText;
        private System.Windows.Forms.Label labelPrinterFont;
        private System.Windows.Forms.ComboBox comboBoxPrinterFont;
        private System.Windows.Forms.CheckBox checkBoxBold;
        private System.Windows.Forms.CheckBox checkBoxItalic;
        private System.Windows.Forms.CheckBox checkBoxUnderline;
        private System.Windows.Forms.Label labelWidthZoom;
        private System.Windows.Forms.ComboBox comboBoxWidthZoom;
        private System.Windows.Forms.Label labelHeightZoom;
        private System.Windows.Forms.ComboBox comboBoxHeightZoom;
        private System.Windows.Forms.Label labelAngle;
        private System.Windows.Forms.ComboBox comboBoxAngle;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.TextBox textBoxX;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.TextBox textBoxY;
        private TextModeControl textModeControl1;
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
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxCompoName = new System.Windows.Forms.TextBox();
            this.labelText = new System.Windows.Forms.Label();
            this.textBoxText = new System.Windows.Forms.TextBox();
            this.labelPrinterFont = new System.Windows.Forms.Label();
            this.comboBoxPrinterFont = new System.Windows.Forms.ComboBox();
            this.checkBoxBold = new System.Windows.Forms.CheckBox();
            this.checkBoxItalic = new System.Windows.Forms.CheckBox();
            this.checkBoxUnderline = new System.Windows.Forms.CheckBox();
            this.labelWidthZoom = new System.Windows.Forms.Label();
            this.comboBoxWidthZoom = new System.Windows.Forms.ComboBox();
            this.labelHeightZoom = new System.Windows.Forms.Label();
            this.comboBoxHeightZoom = new System.Windows.Forms.ComboBox();
            this.labelAngle = new System.Windows.Forms.Label();
            this.comboBoxAngle = new System.Windows.Forms.ComboBox();
            this.labelX = new System.Windows.Forms.Label();
            this.textBoxX = new System.Windows.Forms.TextBox();
            this.labelY = new System.Windows.Forms.Label();
            this.textBoxY = new System.Windows.Forms.TextBox();
            this.textModeControl1 = new TextModeControl();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCANCEL = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Name = "labelName";
            // 
            // textBoxCompoName
            // 
            this.textBoxCompoName.Location = new System.Drawing.Point(100, 12);
            this.textBoxCompoName.Name = "textBoxCompoName";
            this.textBoxCompoName.Size = new System.Drawing.Size(200, 19);
            this.textBoxCompoName.ReadOnly = true;
            this.textBoxCompoName.TabStop = false;
            // 
            // labelText
            // 
            this.labelText.AutoSize = true;
            this.labelText.Location = new System.Drawing.Point(12, 43);
            this.labelText.Name = "labelText";
            // 
            // textBoxText
            // 
            this.textBoxText.Location = new System.Drawing.Point(100, 40);
            this.textBoxText.Name = "textBoxText";
            this.textBoxText.Size = new System.Drawing.Size(355, 60);
            this.textBoxText.Multiline = true;
            this.textBoxText.AcceptsReturn = true;
            this.textBoxText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // labelPrinterFont
            // 
            this.labelPrinterFont.AutoSize = true;
            this.labelPrinterFont.Location = new System.Drawing.Point(12, 111);
            this.labelPrinterFont.Name = "labelPrinterFont";
            // 
            // comboBoxPrinterFont
            // 
            this.comboBoxPrinterFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrinterFont.Location = new System.Drawing.Point(100, 108);
            this.comboBoxPrinterFont.Name = "comboBoxPrinterFont";
            this.comboBoxPrinterFont.Size = new System.Drawing.Size(110, 20);
            // 
            // checkBoxBold
            // 
            this.checkBoxBold.AutoSize = true;
            this.checkBoxBold.Location = new System.Drawing.Point(100, 136);
            this.checkBoxBold.Name = "checkBoxBold";
            // 
            // checkBoxItalic
            // 
            this.checkBoxItalic.AutoSize = true;
            this.checkBoxItalic.Location = new System.Drawing.Point(190, 136);
            this.checkBoxItalic.Name = "checkBoxItalic";
            // 
            // checkBoxUnderline
            // 
            this.checkBoxUnderline.AutoSize = true;
            this.checkBoxUnderline.Location = new System.Drawing.Point(280, 136);
            this.checkBoxUnderline.Name = "checkBoxUnderline";
            // 
            // labelWidthZoom
            // 
            this.labelWidthZoom.AutoSize = true;
            this.labelWidthZoom.Location = new System.Drawing.Point(12, 167);
            this.labelWidthZoom.Name = "labelWidthZoom";
            // 
            // comboBoxWidthZoom
            // 
            this.comboBoxWidthZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWidthZoom.Location = new System.Drawing.Point(100, 164);
            this.comboBoxWidthZoom.Name = "comboBoxWidthZoom";
            this.comboBoxWidthZoom.Size = new System.Drawing.Size(60, 20);
            // 
            // labelHeightZoom
            // 
            this.labelHeightZoom.AutoSize = true;
            this.labelHeightZoom.Location = new System.Drawing.Point(180, 167);
            this.labelHeightZoom.Name = "labelHeightZoom";
            // 
            // comboBoxHeightZoom
            // 
            this.comboBoxHeightZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHeightZoom.Location = new System.Drawing.Point(265, 164);
            this.comboBoxHeightZoom.Name = "comboBoxHeightZoom";
            this.comboBoxHeightZoom.Size = new System.Drawing.Size(60, 20);
            // 
            // labelAngle
            // 
            this.labelAngle.AutoSize = true;
            this.labelAngle.Location = new System.Drawing.Point(12, 195);
            this.labelAngle.Name = "labelAngle";
            // 
            // comboBoxAngle
            // 
            this.comboBoxAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAngle.Location = new System.Drawing.Point(100, 192);
            this.comboBoxAngle.Name = "comboBoxAngle";
            this.comboBoxAngle.Size = new System.Drawing.Size(110, 20);
            // 
            // labelX
            // 
            this.labelX.AutoSize = true;
            this.labelX.Location = new System.Drawing.Point(12, 223);
            this.labelX.Name = "labelX";
            // 
            // textBoxX
            // 
            this.textBoxX.Location = new System.Drawing.Point(100, 220);
            this.textBoxX.Name = "textBoxX";
            this.textBoxX.Size = new System.Drawing.Size(60, 19);
            this.textBoxX.MaxLength = 5;
            this.textBoxX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // labelY
            // 
            this.labelY.AutoSize = true;
            this.labelY.Location = new System.Drawing.Point(180, 223);
            this.labelY.Name = "labelY";
            // 
            // textBoxY
            // 
            this.textBoxY.Location = new System.Drawing.Point(250, 220);
            this.textBoxY.Name = "textBoxY";
            this.textBoxY.Size = new System.Drawing.Size(60, 19);
            this.textBoxY.MaxLength = 5;
            this.textBoxY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // textModeControl1
            // 
            this.textModeControl1.Location = new System.Drawing.Point(12, 248);
            this.textModeControl1.Name = "textModeControl1";
            this.textModeControl1.Size = new System.Drawing.Size(445, 225);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(290, 482);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCANCEL
            // 
            this.buttonCANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCANCEL.Location = new System.Drawing.Point(376, 482);
            this.buttonCANCEL.Name = "buttonCANCEL";
            this.buttonCANCEL.Size = new System.Drawing.Size(80, 25);
            this.buttonCANCEL.UseVisualStyleBackColor = true;
            // 
            // PTextForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCANCEL;
            this.ClientSize = new System.Drawing.Size(470, 519);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxCompoName);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.textBoxText);
            this.Controls.Add(this.labelPrinterFont);
            this.Controls.Add(this.comboBoxPrinterFont);
            this.Controls.Add(this.checkBoxBold);
            this.Controls.Add(this.checkBoxItalic);
            this.Controls.Add(this.checkBoxUnderline);
            this.Controls.Add(this.labelWidthZoom);
            this.Controls.Add(this.comboBoxWidthZoom);
            this.Controls.Add(this.labelHeightZoom);
            this.Controls.Add(this.comboBoxHeightZoom);
            this.Controls.Add(this.labelAngle);
            this.Controls.Add(this.comboBoxAngle);
            this.Controls.Add(this.labelX);
            this.Controls.Add(this.textBoxX);
            this.Controls.Add(this.labelY);
            this.Controls.Add(this.textBoxY);
            this.Controls.Add(this.textModeControl1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCANCEL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PTextForm";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
