namespace LayoutDesigner2
{
    partial class Barcode2dForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelName;

        private System.Windows.Forms.TextBox textBoxCompoName;

        private System.Windows.Forms.Label labelX;

        private System.Windows.Forms.TextBox textBoxX;

        private System.Windows.Forms.Label labelY;

        private System.Windows.Forms.TextBox textBoxY;

        private System.Windows.Forms.Label labelAngle;

        private System.Windows.Forms.ComboBox comboBoxAngle;

        private System.Windows.Forms.Label labelType;

        private System.Windows.Forms.ComboBox comboBoxType;

        private System.Windows.Forms.Label labelCellSize;

        private System.Windows.Forms.ComboBox comboBoxCellSize;

        private System.Windows.Forms.Label labelSymbolSize;

        private System.Windows.Forms.TextBox textBoxSymbolSize;

        private System.Windows.Forms.Label labelEcc;

        private System.Windows.Forms.ComboBox comboBoxEcc;

        private System.Windows.Forms.CheckBox checkBoxSerial;

        private System.Windows.Forms.Label labelSerialInit;

        private System.Windows.Forms.TextBox textBoxSerialInit;

        private System.Windows.Forms.Label labelSerialStep;

        private System.Windows.Forms.TextBox textBoxSerialStep;

        private System.Windows.Forms.Label labelSerialMax;

        private System.Windows.Forms.TextBox textBoxSerialMax;

        private System.Windows.Forms.Label labelSerialDir;

        private System.Windows.Forms.ComboBox comboBoxSerialDir;

        private System.Windows.Forms.Label labelSerialFormat;

        private System.Windows.Forms.TextBox textBoxSerialFormat;

        private System.Windows.Forms.Label labelData;

        private System.Windows.Forms.TextBox textBoxData;

        private System.Windows.Forms.Label labelHidden;

        private System.Windows.Forms.TextBox textBoxHidden;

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
            this.labelAngle = new System.Windows.Forms.Label();
            this.comboBoxAngle = new System.Windows.Forms.ComboBox();
            this.labelType = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.labelCellSize = new System.Windows.Forms.Label();
            this.comboBoxCellSize = new System.Windows.Forms.ComboBox();
            this.labelSymbolSize = new System.Windows.Forms.Label();
            this.textBoxSymbolSize = new System.Windows.Forms.TextBox();
            this.labelEcc = new System.Windows.Forms.Label();
            this.comboBoxEcc = new System.Windows.Forms.ComboBox();
            this.checkBoxSerial = new System.Windows.Forms.CheckBox();
            this.labelSerialInit = new System.Windows.Forms.Label();
            this.textBoxSerialInit = new System.Windows.Forms.TextBox();
            this.labelSerialStep = new System.Windows.Forms.Label();
            this.textBoxSerialStep = new System.Windows.Forms.TextBox();
            this.labelSerialMax = new System.Windows.Forms.Label();
            this.textBoxSerialMax = new System.Windows.Forms.TextBox();
            this.labelSerialDir = new System.Windows.Forms.Label();
            this.comboBoxSerialDir = new System.Windows.Forms.ComboBox();
            this.labelSerialFormat = new System.Windows.Forms.Label();
            this.textBoxSerialFormat = new System.Windows.Forms.TextBox();
            this.labelData = new System.Windows.Forms.Label();
            this.textBoxData = new System.Windows.Forms.TextBox();
            this.labelHidden = new System.Windows.Forms.Label();
            this.textBoxHidden = new System.Windows.Forms.TextBox();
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
            // labelAngle
            // 
            this.labelAngle.Location = new System.Drawing.Point(12, 95);
            this.labelAngle.Name = "labelAngle";
            this.labelAngle.Size = new System.Drawing.Size(110, 20);
            this.labelAngle.AutoSize = false;
            // 
            // comboBoxAngle
            // 
            this.comboBoxAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAngle.FormattingEnabled = true;
            this.comboBoxAngle.Location = new System.Drawing.Point(127, 93);
            this.comboBoxAngle.Name = "comboBoxAngle";
            this.comboBoxAngle.Size = new System.Drawing.Size(80, 21);
            // 
            // labelType
            // 
            this.labelType.Location = new System.Drawing.Point(12, 122);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(110, 20);
            this.labelType.AutoSize = false;
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Location = new System.Drawing.Point(127, 120);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(110, 21);
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
            // 
            // labelCellSize
            // 
            this.labelCellSize.Location = new System.Drawing.Point(12, 149);
            this.labelCellSize.Name = "labelCellSize";
            this.labelCellSize.Size = new System.Drawing.Size(110, 20);
            this.labelCellSize.AutoSize = false;
            // 
            // comboBoxCellSize
            // 
            this.comboBoxCellSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCellSize.FormattingEnabled = true;
            this.comboBoxCellSize.Location = new System.Drawing.Point(127, 147);
            this.comboBoxCellSize.Name = "comboBoxCellSize";
            this.comboBoxCellSize.Size = new System.Drawing.Size(60, 21);
            // 
            // labelSymbolSize
            // 
            this.labelSymbolSize.Location = new System.Drawing.Point(12, 176);
            this.labelSymbolSize.Name = "labelSymbolSize";
            this.labelSymbolSize.Size = new System.Drawing.Size(110, 20);
            this.labelSymbolSize.AutoSize = false;
            // 
            // textBoxSymbolSize
            // 
            this.textBoxSymbolSize.Location = new System.Drawing.Point(127, 174);
            this.textBoxSymbolSize.Name = "textBoxSymbolSize";
            this.textBoxSymbolSize.Size = new System.Drawing.Size(60, 21);
            this.textBoxSymbolSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // labelEcc
            // 
            this.labelEcc.Location = new System.Drawing.Point(12, 203);
            this.labelEcc.Name = "labelEcc";
            this.labelEcc.Size = new System.Drawing.Size(110, 20);
            this.labelEcc.AutoSize = false;
            // 
            // comboBoxEcc
            // 
            this.comboBoxEcc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEcc.FormattingEnabled = true;
            this.comboBoxEcc.Location = new System.Drawing.Point(127, 201);
            this.comboBoxEcc.Name = "comboBoxEcc";
            this.comboBoxEcc.Size = new System.Drawing.Size(60, 21);
            // 
            // checkBoxSerial
            // 
            this.checkBoxSerial.Location = new System.Drawing.Point(302, 12);
            this.checkBoxSerial.Name = "checkBoxSerial";
            this.checkBoxSerial.Size = new System.Drawing.Size(150, 20);
            this.checkBoxSerial.UseVisualStyleBackColor = true;
            // 
            // labelSerialInit
            // 
            this.labelSerialInit.Location = new System.Drawing.Point(302, 41);
            this.labelSerialInit.Name = "labelSerialInit";
            this.labelSerialInit.Size = new System.Drawing.Size(110, 20);
            this.labelSerialInit.AutoSize = false;
            // 
            // textBoxSerialInit
            // 
            this.textBoxSerialInit.Location = new System.Drawing.Point(417, 39);
            this.textBoxSerialInit.Name = "textBoxSerialInit";
            this.textBoxSerialInit.Size = new System.Drawing.Size(80, 21);
            this.textBoxSerialInit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // labelSerialStep
            // 
            this.labelSerialStep.Location = new System.Drawing.Point(302, 68);
            this.labelSerialStep.Name = "labelSerialStep";
            this.labelSerialStep.Size = new System.Drawing.Size(110, 20);
            this.labelSerialStep.AutoSize = false;
            // 
            // textBoxSerialStep
            // 
            this.textBoxSerialStep.Location = new System.Drawing.Point(417, 66);
            this.textBoxSerialStep.Name = "textBoxSerialStep";
            this.textBoxSerialStep.Size = new System.Drawing.Size(80, 21);
            this.textBoxSerialStep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // labelSerialMax
            // 
            this.labelSerialMax.Location = new System.Drawing.Point(302, 95);
            this.labelSerialMax.Name = "labelSerialMax";
            this.labelSerialMax.Size = new System.Drawing.Size(110, 20);
            this.labelSerialMax.AutoSize = false;
            // 
            // textBoxSerialMax
            // 
            this.textBoxSerialMax.Location = new System.Drawing.Point(417, 93);
            this.textBoxSerialMax.Name = "textBoxSerialMax";
            this.textBoxSerialMax.Size = new System.Drawing.Size(80, 21);
            this.textBoxSerialMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // labelSerialDir
            // 
            this.labelSerialDir.Location = new System.Drawing.Point(302, 122);
            this.labelSerialDir.Name = "labelSerialDir";
            this.labelSerialDir.Size = new System.Drawing.Size(110, 20);
            this.labelSerialDir.AutoSize = false;
            // 
            // comboBoxSerialDir
            // 
            this.comboBoxSerialDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSerialDir.FormattingEnabled = true;
            this.comboBoxSerialDir.Location = new System.Drawing.Point(417, 120);
            this.comboBoxSerialDir.Name = "comboBoxSerialDir";
            this.comboBoxSerialDir.Size = new System.Drawing.Size(100, 21);
            // 
            // labelSerialFormat
            // 
            this.labelSerialFormat.Location = new System.Drawing.Point(302, 149);
            this.labelSerialFormat.Name = "labelSerialFormat";
            this.labelSerialFormat.Size = new System.Drawing.Size(110, 20);
            this.labelSerialFormat.AutoSize = false;
            // 
            // textBoxSerialFormat
            // 
            this.textBoxSerialFormat.Location = new System.Drawing.Point(417, 147);
            this.textBoxSerialFormat.Name = "textBoxSerialFormat";
            this.textBoxSerialFormat.Size = new System.Drawing.Size(80, 21);
            // 
            // labelData
            // 
            this.labelData.Location = new System.Drawing.Point(12, 230);
            this.labelData.Name = "labelData";
            this.labelData.Size = new System.Drawing.Size(110, 20);
            this.labelData.AutoSize = false;
            // 
            // textBoxData
            // 
            this.textBoxData.Location = new System.Drawing.Point(127, 228);
            this.textBoxData.Name = "textBoxData";
            this.textBoxData.Size = new System.Drawing.Size(450, 21);
            // 
            // labelHidden
            // 
            this.labelHidden.Location = new System.Drawing.Point(12, 257);
            this.labelHidden.Name = "labelHidden";
            this.labelHidden.Size = new System.Drawing.Size(110, 20);
            this.labelHidden.AutoSize = false;
            // 
            // textBoxHidden
            // 
            this.textBoxHidden.Location = new System.Drawing.Point(127, 255);
            this.textBoxHidden.Name = "textBoxHidden";
            this.textBoxHidden.Size = new System.Drawing.Size(450, 21);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(402, 290);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCANCEL
            // 
            this.buttonCANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCANCEL.Location = new System.Drawing.Point(492, 290);
            this.buttonCANCEL.Name = "buttonCANCEL";
            this.buttonCANCEL.Size = new System.Drawing.Size(80, 25);
            this.buttonCANCEL.UseVisualStyleBackColor = true;
            // 
            // Barcode2dForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCANCEL;
            this.ClientSize = new System.Drawing.Size(592, 327);
            this.Controls.Add(this.buttonCANCEL);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxHidden);
            this.Controls.Add(this.labelHidden);
            this.Controls.Add(this.textBoxData);
            this.Controls.Add(this.labelData);
            this.Controls.Add(this.textBoxSerialFormat);
            this.Controls.Add(this.labelSerialFormat);
            this.Controls.Add(this.comboBoxSerialDir);
            this.Controls.Add(this.labelSerialDir);
            this.Controls.Add(this.textBoxSerialMax);
            this.Controls.Add(this.labelSerialMax);
            this.Controls.Add(this.textBoxSerialStep);
            this.Controls.Add(this.labelSerialStep);
            this.Controls.Add(this.textBoxSerialInit);
            this.Controls.Add(this.labelSerialInit);
            this.Controls.Add(this.checkBoxSerial);
            this.Controls.Add(this.comboBoxEcc);
            this.Controls.Add(this.labelEcc);
            this.Controls.Add(this.textBoxSymbolSize);
            this.Controls.Add(this.labelSymbolSize);
            this.Controls.Add(this.comboBoxCellSize);
            this.Controls.Add(this.labelCellSize);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.comboBoxAngle);
            this.Controls.Add(this.labelAngle);
            this.Controls.Add(this.textBoxY);
            this.Controls.Add(this.labelY);
            this.Controls.Add(this.textBoxX);
            this.Controls.Add(this.labelX);
            this.Controls.Add(this.textBoxCompoName);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Barcode2dForm";
            this.Load += new System.EventHandler(this.Barcode2dForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
