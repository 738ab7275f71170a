namespace LayoutDesigner2
{
    partial class LineForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxCompoName;
        private System.Windows.Forms.Label labelLineType;
        private System.Windows.Forms.ComboBox comboBoxLineType;
        private System.Windows.Forms.Label labelLineWidth;
        private System.Windows.Forms.TextBox textBoxLineWidth;
        private System.Windows.Forms.Label labelAngle;
        private System.Windows.Forms.ComboBox comboBoxAngle;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.TextBox textBoxStartX;
        private System.Windows.Forms.TextBox textBoxStartY;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.TextBox textBoxEndX;
        private System.Windows.Forms.TextBox textBoxEndY;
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
            this.labelLineType = new System.Windows.Forms.Label();
            this.comboBoxLineType = new System.Windows.Forms.ComboBox();
            this.labelLineWidth = new System.Windows.Forms.Label();
            this.textBoxLineWidth = new System.Windows.Forms.TextBox();
            this.labelAngle = new System.Windows.Forms.Label();
            this.comboBoxAngle = new System.Windows.Forms.ComboBox();
            this.labelStart = new System.Windows.Forms.Label();
            this.textBoxStartX = new System.Windows.Forms.TextBox();
            this.textBoxStartY = new System.Windows.Forms.TextBox();
            this.labelEnd = new System.Windows.Forms.Label();
            this.textBoxEndX = new System.Windows.Forms.TextBox();
            this.textBoxEndY = new System.Windows.Forms.TextBox();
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
            // labelLineType
            // 
            this.labelLineType.AutoSize = true;
            this.labelLineType.Location = new System.Drawing.Point(12, 43);
            this.labelLineType.Name = "labelLineType";
            // 
            // comboBoxLineType
            // 
            this.comboBoxLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLineType.Location = new System.Drawing.Point(100, 40);
            this.comboBoxLineType.Name = "comboBoxLineType";
            this.comboBoxLineType.Size = new System.Drawing.Size(110, 20);
            // 
            // labelLineWidth
            // 
            this.labelLineWidth.AutoSize = true;
            this.labelLineWidth.Location = new System.Drawing.Point(12, 71);
            this.labelLineWidth.Name = "labelLineWidth";
            // 
            // textBoxLineWidth
            // 
            this.textBoxLineWidth.Location = new System.Drawing.Point(100, 68);
            this.textBoxLineWidth.Name = "textBoxLineWidth";
            this.textBoxLineWidth.Size = new System.Drawing.Size(60, 19);
            this.textBoxLineWidth.MaxLength = 3;
            this.textBoxLineWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // labelAngle
            // 
            this.labelAngle.AutoSize = true;
            this.labelAngle.Location = new System.Drawing.Point(12, 99);
            this.labelAngle.Name = "labelAngle";
            // 
            // comboBoxAngle
            // 
            this.comboBoxAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAngle.Location = new System.Drawing.Point(100, 96);
            this.comboBoxAngle.Name = "comboBoxAngle";
            this.comboBoxAngle.Size = new System.Drawing.Size(110, 20);
            this.comboBoxAngle.SelectedIndexChanged += new System.EventHandler(this.comboBoxAngle_SelectedIndexChanged);
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Location = new System.Drawing.Point(12, 127);
            this.labelStart.Name = "labelStart";
            // 
            // textBoxStartX
            // 
            this.textBoxStartX.Location = new System.Drawing.Point(100, 124);
            this.textBoxStartX.Name = "textBoxStartX";
            this.textBoxStartX.Size = new System.Drawing.Size(60, 19);
            this.textBoxStartX.MaxLength = 5;
            this.textBoxStartX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // textBoxStartY
            // 
            this.textBoxStartY.Location = new System.Drawing.Point(170, 124);
            this.textBoxStartY.Name = "textBoxStartY";
            this.textBoxStartY.Size = new System.Drawing.Size(60, 19);
            this.textBoxStartY.MaxLength = 5;
            this.textBoxStartY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // labelEnd
            // 
            this.labelEnd.AutoSize = true;
            this.labelEnd.Location = new System.Drawing.Point(12, 155);
            this.labelEnd.Name = "labelEnd";
            // 
            // textBoxEndX
            // 
            this.textBoxEndX.Location = new System.Drawing.Point(100, 152);
            this.textBoxEndX.Name = "textBoxEndX";
            this.textBoxEndX.Size = new System.Drawing.Size(60, 19);
            this.textBoxEndX.MaxLength = 5;
            this.textBoxEndX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // textBoxEndY
            // 
            this.textBoxEndY.Location = new System.Drawing.Point(170, 152);
            this.textBoxEndY.Name = "textBoxEndY";
            this.textBoxEndY.Size = new System.Drawing.Size(60, 19);
            this.textBoxEndY.MaxLength = 5;
            this.textBoxEndY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(144, 185);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCANCEL
            // 
            this.buttonCANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCANCEL.Location = new System.Drawing.Point(230, 185);
            this.buttonCANCEL.Name = "buttonCANCEL";
            this.buttonCANCEL.Size = new System.Drawing.Size(80, 25);
            this.buttonCANCEL.UseVisualStyleBackColor = true;
            // 
            // LineForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCANCEL;
            this.ClientSize = new System.Drawing.Size(320, 222);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxCompoName);
            this.Controls.Add(this.labelLineType);
            this.Controls.Add(this.comboBoxLineType);
            this.Controls.Add(this.labelLineWidth);
            this.Controls.Add(this.textBoxLineWidth);
            this.Controls.Add(this.labelAngle);
            this.Controls.Add(this.comboBoxAngle);
            this.Controls.Add(this.labelStart);
            this.Controls.Add(this.textBoxStartX);
            this.Controls.Add(this.textBoxStartY);
            this.Controls.Add(this.labelEnd);
            this.Controls.Add(this.textBoxEndX);
            this.Controls.Add(this.textBoxEndY);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCANCEL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LineForm";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
