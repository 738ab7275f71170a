namespace LayoutDesigner2
{
    partial class RectForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelName;

        private System.Windows.Forms.TextBox textBoxCompoName;

        private System.Windows.Forms.Label labelX;

        private System.Windows.Forms.TextBox textBoxX;

        private System.Windows.Forms.Label labelY;

        private System.Windows.Forms.TextBox textBoxY;

        private System.Windows.Forms.Label labelWidth;

        private System.Windows.Forms.TextBox textBoxWidth;

        private System.Windows.Forms.Label labelHeight;

        private System.Windows.Forms.TextBox textBoxHeight;

        private System.Windows.Forms.Label labelAngle;

        private System.Windows.Forms.ComboBox comboBoxAngle;

        private System.Windows.Forms.Label labelLineType;

        private System.Windows.Forms.ComboBox comboBoxLineType;

        private System.Windows.Forms.Label labelLineWidth;

        private System.Windows.Forms.TextBox textBoxLineWidth;

        private System.Windows.Forms.Label labelCorner;

        private System.Windows.Forms.ComboBox comboBoxCorner;

        private System.Windows.Forms.Button buttonOK;

        private System.Windows.Forms.Button buttonCANCEL;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxCompoName = new System.Windows.Forms.TextBox();
            this.labelX = new System.Windows.Forms.Label();
            this.textBoxX = new System.Windows.Forms.TextBox();
            this.labelY = new System.Windows.Forms.Label();
            this.textBoxY = new System.Windows.Forms.TextBox();
            this.labelWidth = new System.Windows.Forms.Label();
            this.textBoxWidth = new System.Windows.Forms.TextBox();
            this.labelHeight = new System.Windows.Forms.Label();
            this.textBoxHeight = new System.Windows.Forms.TextBox();
            this.labelAngle = new System.Windows.Forms.Label();
            this.comboBoxAngle = new System.Windows.Forms.ComboBox();
            this.labelLineType = new System.Windows.Forms.Label();
            this.comboBoxLineType = new System.Windows.Forms.ComboBox();
            this.labelLineWidth = new System.Windows.Forms.Label();
            this.textBoxLineWidth = new System.Windows.Forms.TextBox();
            this.labelCorner = new System.Windows.Forms.Label();
            this.comboBoxCorner = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCANCEL = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(12, 14);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(110, 20);
            this.labelName.AutoSize = false;
            // 
            // textBoxCompoName
            // 
            this.textBoxCompoName.Location = new System.Drawing.Point(127, 12);
            this.textBoxCompoName.Name = "textBoxCompoName";
            this.textBoxCompoName.Size = new System.Drawing.Size(150, 21);
            this.textBoxCompoName.ReadOnly = true;
            this.textBoxCompoName.TabStop = false;
            // 
            // labelX
            // 
            this.labelX.Location = new System.Drawing.Point(12, 41);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(110, 20);
            this.labelX.AutoSize = false;
            // 
            // textBoxX
            // 
            this.textBoxX.Location = new System.Drawing.Point(127, 39);
            this.textBoxX.Name = "textBoxX";
            this.textBoxX.Size = new System.Drawing.Size(60, 21);
            this.textBoxX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // labelY
            // 
            this.labelY.Location = new System.Drawing.Point(12, 68);
            this.labelY.Name = "labelY";
            this.labelY.Size = new System.Drawing.Size(110, 20);
            this.labelY.AutoSize = false;
            // 
            // textBoxY
            // 
            this.textBoxY.Location = new System.Drawing.Point(127, 66);
            this.textBoxY.Name = "textBoxY";
            this.textBoxY.Size = new System.Drawing.Size(60, 21);
            this.textBoxY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // labelWidth
            // 
            this.labelWidth.Location = new System.Drawing.Point(12, 95);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(110, 20);
            this.labelWidth.AutoSize = false;
            // 
            // textBoxWidth
            // 
            this.textBoxWidth.Location = new System.Drawing.Point(127, 93);
            this.textBoxWidth.Name = "textBoxWidth";
            this.textBoxWidth.Size = new System.Drawing.Size(60, 21);
            this.textBoxWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // labelHeight
            // 
            this.labelHeight.Location = new System.Drawing.Point(12, 122);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(110, 20);
            this.labelHeight.AutoSize = false;
            // 
            // textBoxHeight
            // 
            this.textBoxHeight.Location = new System.Drawing.Point(127, 120);
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.Size = new System.Drawing.Size(60, 21);
            this.textBoxHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // labelAngle
            // 
            this.labelAngle.Location = new System.Drawing.Point(12, 149);
            this.labelAngle.Name = "labelAngle";
            this.labelAngle.Size = new System.Drawing.Size(110, 20);
            this.labelAngle.AutoSize = false;
            // 
            // comboBoxAngle
            // 
            this.comboBoxAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAngle.FormattingEnabled = true;
            this.comboBoxAngle.Location = new System.Drawing.Point(127, 147);
            this.comboBoxAngle.Name = "comboBoxAngle";
            this.comboBoxAngle.Size = new System.Drawing.Size(80, 21);
            this.comboBoxAngle.SelectedIndexChanged += new System.EventHandler(this.comboBoxAngle_SelectedIndexChanged);
            // 
            // labelLineType
            // 
            this.labelLineType.Location = new System.Drawing.Point(12, 176);
            this.labelLineType.Name = "labelLineType";
            this.labelLineType.Size = new System.Drawing.Size(110, 20);
            this.labelLineType.AutoSize = false;
            // 
            // comboBoxLineType
            // 
            this.comboBoxLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLineType.FormattingEnabled = true;
            this.comboBoxLineType.Location = new System.Drawing.Point(127, 174);
            this.comboBoxLineType.Name = "comboBoxLineType";
            this.comboBoxLineType.Size = new System.Drawing.Size(110, 21);
            // 
            // labelLineWidth
            // 
            this.labelLineWidth.Location = new System.Drawing.Point(12, 203);
            this.labelLineWidth.Name = "labelLineWidth";
            this.labelLineWidth.Size = new System.Drawing.Size(110, 20);
            this.labelLineWidth.AutoSize = false;
            // 
            // textBoxLineWidth
            // 
            this.textBoxLineWidth.Location = new System.Drawing.Point(127, 201);
            this.textBoxLineWidth.Name = "textBoxLineWidth";
            this.textBoxLineWidth.Size = new System.Drawing.Size(60, 21);
            this.textBoxLineWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // labelCorner
            // 
            this.labelCorner.Location = new System.Drawing.Point(12, 230);
            this.labelCorner.Name = "labelCorner";
            this.labelCorner.Size = new System.Drawing.Size(110, 20);
            this.labelCorner.AutoSize = false;
            // 
            // comboBoxCorner
            // 
            this.comboBoxCorner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCorner.FormattingEnabled = true;
            this.comboBoxCorner.Location = new System.Drawing.Point(127, 228);
            this.comboBoxCorner.Name = "comboBoxCorner";
            this.comboBoxCorner.Size = new System.Drawing.Size(110, 21);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(112, 263);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCANCEL
            // 
            this.buttonCANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCANCEL.Location = new System.Drawing.Point(202, 263);
            this.buttonCANCEL.Name = "buttonCANCEL";
            this.buttonCANCEL.Size = new System.Drawing.Size(80, 25);
            this.buttonCANCEL.UseVisualStyleBackColor = true;
            // 
            // RectForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCANCEL;
            this.ClientSize = new System.Drawing.Size(302, 300);
            this.Controls.Add(this.buttonCANCEL);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.comboBoxCorner);
            this.Controls.Add(this.labelCorner);
            this.Controls.Add(this.textBoxLineWidth);
            this.Controls.Add(this.labelLineWidth);
            this.Controls.Add(this.comboBoxLineType);
            this.Controls.Add(this.labelLineType);
            this.Controls.Add(this.comboBoxAngle);
            this.Controls.Add(this.labelAngle);
            this.Controls.Add(this.textBoxHeight);
            this.Controls.Add(this.labelHeight);
            this.Controls.Add(this.textBoxWidth);
            this.Controls.Add(this.labelWidth);
            this.Controls.Add(this.textBoxY);
            this.Controls.Add(this.labelY);
            this.Controls.Add(this.textBoxX);
            this.Controls.Add(this.labelX);
            this.Controls.Add(this.textBoxCompoName);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RectForm";
            this.Load += new System.EventHandler(this.RectForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
