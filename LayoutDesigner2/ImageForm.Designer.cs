namespace LayoutDesigner2
{
    partial class ImageForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxCompoName;
        private System.Windows.Forms.Label labelFile;
        private System.Windows.Forms.TextBox textBoxFile;
        private System.Windows.Forms.Button buttonFile;
        private System.Windows.Forms.PictureBox pictureBoxImage;
        private System.Windows.Forms.Label labelOriginal;
        private System.Windows.Forms.CheckBox checkBoxAspect;
        private System.Windows.Forms.Label labelAngle;
        private System.Windows.Forms.ComboBox comboBoxAngle;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.TextBox textBoxX;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.TextBox textBoxY;
        private System.Windows.Forms.Label labelWidth;
        private System.Windows.Forms.TextBox textBoxWidth;
        private System.Windows.Forms.Label labelHeight;
        private System.Windows.Forms.TextBox textBoxHeight;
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
            this.labelFile = new System.Windows.Forms.Label();
            this.textBoxFile = new System.Windows.Forms.TextBox();
            this.buttonFile = new System.Windows.Forms.Button();
            this.pictureBoxImage = new System.Windows.Forms.PictureBox();
            this.labelOriginal = new System.Windows.Forms.Label();
            this.checkBoxAspect = new System.Windows.Forms.CheckBox();
            this.labelAngle = new System.Windows.Forms.Label();
            this.comboBoxAngle = new System.Windows.Forms.ComboBox();
            this.labelX = new System.Windows.Forms.Label();
            this.textBoxX = new System.Windows.Forms.TextBox();
            this.labelY = new System.Windows.Forms.Label();
            this.textBoxY = new System.Windows.Forms.TextBox();
            this.labelWidth = new System.Windows.Forms.Label();
            this.textBoxWidth = new System.Windows.Forms.TextBox();
            this.labelHeight = new System.Windows.Forms.Label();
            this.textBoxHeight = new System.Windows.Forms.TextBox();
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
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new System.Drawing.Point(12, 43);
            this.labelFile.Name = "labelFile";
            // 
            // textBoxFile
            // 
            this.textBoxFile.Location = new System.Drawing.Point(100, 40);
            this.textBoxFile.Name = "textBoxFile";
            this.textBoxFile.Size = new System.Drawing.Size(290, 19);
            this.textBoxFile.TextChanged += new System.EventHandler(this.textBoxFile_TextChanged);
            // 
            // buttonFile
            // 
            this.buttonFile.Location = new System.Drawing.Point(396, 38);
            this.buttonFile.Name = "buttonFile";
            this.buttonFile.Size = new System.Drawing.Size(60, 23);
            this.buttonFile.Click += new System.EventHandler(this.buttonFile_Click);
            this.buttonFile.UseVisualStyleBackColor = true;
            // 
            // pictureBoxImage
            // 
            this.pictureBoxImage.Location = new System.Drawing.Point(100, 68);
            this.pictureBoxImage.Name = "pictureBoxImage";
            this.pictureBoxImage.Size = new System.Drawing.Size(200, 150);
            this.pictureBoxImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxImage.TabStop = false;
            // 
            // labelOriginal
            // 
            this.labelOriginal.AutoSize = true;
            this.labelOriginal.Location = new System.Drawing.Point(310, 70);
            this.labelOriginal.Name = "labelOriginal";
            // 
            // checkBoxAspect
            // 
            this.checkBoxAspect.AutoSize = true;
            this.checkBoxAspect.Location = new System.Drawing.Point(100, 228);
            this.checkBoxAspect.Name = "checkBoxAspect";
            // 
            // labelAngle
            // 
            this.labelAngle.AutoSize = true;
            this.labelAngle.Location = new System.Drawing.Point(12, 257);
            this.labelAngle.Name = "labelAngle";
            // 
            // comboBoxAngle
            // 
            this.comboBoxAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAngle.Location = new System.Drawing.Point(100, 254);
            this.comboBoxAngle.Name = "comboBoxAngle";
            this.comboBoxAngle.Size = new System.Drawing.Size(110, 20);
            this.comboBoxAngle.SelectedIndexChanged += new System.EventHandler(this.comboBoxAngle_SelectedIndexChanged);
            // 
            // labelX
            // 
            this.labelX.AutoSize = true;
            this.labelX.Location = new System.Drawing.Point(12, 285);
            this.labelX.Name = "labelX";
            // 
            // textBoxX
            // 
            this.textBoxX.Location = new System.Drawing.Point(100, 282);
            this.textBoxX.Name = "textBoxX";
            this.textBoxX.Size = new System.Drawing.Size(60, 19);
            this.textBoxX.MaxLength = 5;
            this.textBoxX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // labelY
            // 
            this.labelY.AutoSize = true;
            this.labelY.Location = new System.Drawing.Point(180, 285);
            this.labelY.Name = "labelY";
            // 
            // textBoxY
            // 
            this.textBoxY.Location = new System.Drawing.Point(250, 282);
            this.textBoxY.Name = "textBoxY";
            this.textBoxY.Size = new System.Drawing.Size(60, 19);
            this.textBoxY.MaxLength = 5;
            this.textBoxY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // labelWidth
            // 
            this.labelWidth.AutoSize = true;
            this.labelWidth.Location = new System.Drawing.Point(12, 313);
            this.labelWidth.Name = "labelWidth";
            // 
            // textBoxWidth
            // 
            this.textBoxWidth.Location = new System.Drawing.Point(100, 310);
            this.textBoxWidth.Name = "textBoxWidth";
            this.textBoxWidth.Size = new System.Drawing.Size(60, 19);
            this.textBoxWidth.MaxLength = 5;
            this.textBoxWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // labelHeight
            // 
            this.labelHeight.AutoSize = true;
            this.labelHeight.Location = new System.Drawing.Point(180, 313);
            this.labelHeight.Name = "labelHeight";
            // 
            // textBoxHeight
            // 
            this.textBoxHeight.Location = new System.Drawing.Point(250, 310);
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.Size = new System.Drawing.Size(60, 19);
            this.textBoxHeight.MaxLength = 5;
            this.textBoxHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(290, 345);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCANCEL
            // 
            this.buttonCANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCANCEL.Location = new System.Drawing.Point(376, 345);
            this.buttonCANCEL.Name = "buttonCANCEL";
            this.buttonCANCEL.Size = new System.Drawing.Size(80, 25);
            this.buttonCANCEL.UseVisualStyleBackColor = true;
            // 
            // ImageForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCANCEL;
            this.ClientSize = new System.Drawing.Size(470, 382);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxCompoName);
            this.Controls.Add(this.labelFile);
            this.Controls.Add(this.textBoxFile);
            this.Controls.Add(this.buttonFile);
            this.Controls.Add(this.pictureBoxImage);
            this.Controls.Add(this.labelOriginal);
            this.Controls.Add(this.checkBoxAspect);
            this.Controls.Add(this.labelAngle);
            this.Controls.Add(this.comboBoxAngle);
            this.Controls.Add(this.labelX);
            this.Controls.Add(this.textBoxX);
            this.Controls.Add(this.labelY);
            this.Controls.Add(this.textBoxY);
            this.Controls.Add(this.labelWidth);
            this.Controls.Add(this.textBoxWidth);
            this.Controls.Add(this.labelHeight);
            this.Controls.Add(this.textBoxHeight);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCANCEL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageForm";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
