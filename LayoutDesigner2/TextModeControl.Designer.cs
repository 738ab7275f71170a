namespace LayoutDesigner2
{
    partial class TextModeControl
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBoxMode;
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.ComboBox comboBoxMode;
        private System.Windows.Forms.Label labelFormat;
        private System.Windows.Forms.ComboBox comboBoxFormat;
        private System.Windows.Forms.Label labelDateOffset;
        private System.Windows.Forms.TextBox textBoxDateOffset;
        private System.Windows.Forms.ComboBox comboBoxDateOffsetType;
        private System.Windows.Forms.Label labelTimeOffset;
        private System.Windows.Forms.TextBox textBoxHour;
        private System.Windows.Forms.Label labelHour;
        private System.Windows.Forms.TextBox textBoxMinute;
        private System.Windows.Forms.Label labelMinute;
        private System.Windows.Forms.Label labelInit;
        private System.Windows.Forms.TextBox textBoxInit;
        private System.Windows.Forms.Label labelMax;
        private System.Windows.Forms.TextBox textBoxMax;
        private System.Windows.Forms.Label labelCounter;
        private System.Windows.Forms.TextBox textBoxCounter;
        private System.Windows.Forms.Label labelIncDec;
        private System.Windows.Forms.ComboBox comboBoxIncDec;
        private System.Windows.Forms.Label labelPrints;
        private System.Windows.Forms.TextBox textBoxPrints;
        private System.Windows.Forms.Label labelSerialFormat;
        private System.Windows.Forms.TextBox textBoxSerialFormat;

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
            this.groupBoxMode = new System.Windows.Forms.GroupBox();
            this.labelMode = new System.Windows.Forms.Label();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.labelFormat = new System.Windows.Forms.Label();
            this.comboBoxFormat = new System.Windows.Forms.ComboBox();
            this.labelDateOffset = new System.Windows.Forms.Label();
            this.textBoxDateOffset = new System.Windows.Forms.TextBox();
            this.comboBoxDateOffsetType = new System.Windows.Forms.ComboBox();
            this.labelTimeOffset = new System.Windows.Forms.Label();
            this.textBoxHour = new System.Windows.Forms.TextBox();
            this.labelHour = new System.Windows.Forms.Label();
            this.textBoxMinute = new System.Windows.Forms.TextBox();
            this.labelMinute = new System.Windows.Forms.Label();
            this.labelInit = new System.Windows.Forms.Label();
            this.textBoxInit = new System.Windows.Forms.TextBox();
            this.labelMax = new System.Windows.Forms.Label();
            this.textBoxMax = new System.Windows.Forms.TextBox();
            this.labelCounter = new System.Windows.Forms.Label();
            this.textBoxCounter = new System.Windows.Forms.TextBox();
            this.labelIncDec = new System.Windows.Forms.Label();
            this.comboBoxIncDec = new System.Windows.Forms.ComboBox();
            this.labelPrints = new System.Windows.Forms.Label();
            this.textBoxPrints = new System.Windows.Forms.TextBox();
            this.labelSerialFormat = new System.Windows.Forms.Label();
            this.textBoxSerialFormat = new System.Windows.Forms.TextBox();
            this.groupBoxMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMode
            // 
            this.groupBoxMode.Controls.Add(this.labelMode);
            this.groupBoxMode.Controls.Add(this.comboBoxMode);
            this.groupBoxMode.Controls.Add(this.labelFormat);
            this.groupBoxMode.Controls.Add(this.comboBoxFormat);
            this.groupBoxMode.Controls.Add(this.labelDateOffset);
            this.groupBoxMode.Controls.Add(this.textBoxDateOffset);
            this.groupBoxMode.Controls.Add(this.comboBoxDateOffsetType);
            this.groupBoxMode.Controls.Add(this.labelTimeOffset);
            this.groupBoxMode.Controls.Add(this.textBoxHour);
            this.groupBoxMode.Controls.Add(this.labelHour);
            this.groupBoxMode.Controls.Add(this.textBoxMinute);
            this.groupBoxMode.Controls.Add(this.labelMinute);
            this.groupBoxMode.Controls.Add(this.labelInit);
            this.groupBoxMode.Controls.Add(this.textBoxInit);
            this.groupBoxMode.Controls.Add(this.labelMax);
            this.groupBoxMode.Controls.Add(this.textBoxMax);
            this.groupBoxMode.Controls.Add(this.labelCounter);
            this.groupBoxMode.Controls.Add(this.textBoxCounter);
            this.groupBoxMode.Controls.Add(this.labelIncDec);
            this.groupBoxMode.Controls.Add(this.comboBoxIncDec);
            this.groupBoxMode.Controls.Add(this.labelPrints);
            this.groupBoxMode.Controls.Add(this.textBoxPrints);
            this.groupBoxMode.Controls.Add(this.labelSerialFormat);
            this.groupBoxMode.Controls.Add(this.textBoxSerialFormat);
            this.groupBoxMode.Location = new System.Drawing.Point(0, 0);
            this.groupBoxMode.Name = "groupBoxMode";
            this.groupBoxMode.Size = new System.Drawing.Size(445, 225);
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.Location = new System.Drawing.Point(10, 23);
            this.labelMode.Name = "labelMode";
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.Location = new System.Drawing.Point(90, 20);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(130, 20);
            this.comboBoxMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxMode_SelectedIndexChanged);
            // 
            // labelFormat
            // 
            this.labelFormat.AutoSize = true;
            this.labelFormat.Location = new System.Drawing.Point(10, 51);
            this.labelFormat.Name = "labelFormat";
            // 
            // comboBoxFormat
            // 
            this.comboBoxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFormat.Location = new System.Drawing.Point(90, 48);
            this.comboBoxFormat.Name = "comboBoxFormat";
            this.comboBoxFormat.Size = new System.Drawing.Size(200, 20);
            this.comboBoxFormat.SelectedIndexChanged += new System.EventHandler(this.Preview);
            // 
            // labelDateOffset
            // 
            this.labelDateOffset.AutoSize = true;
            this.labelDateOffset.Location = new System.Drawing.Point(10, 79);
            this.labelDateOffset.Name = "labelDateOffset";
            // 
            // textBoxDateOffset
            // 
            this.textBoxDateOffset.Location = new System.Drawing.Point(90, 76);
            this.textBoxDateOffset.Name = "textBoxDateOffset";
            this.textBoxDateOffset.Size = new System.Drawing.Size(50, 19);
            this.textBoxDateOffset.MaxLength = 2;
            this.textBoxDateOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            this.textBoxDateOffset.TextChanged += new System.EventHandler(this.Preview);
            // 
            // comboBoxDateOffsetType
            // 
            this.comboBoxDateOffsetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDateOffsetType.Location = new System.Drawing.Point(150, 76);
            this.comboBoxDateOffsetType.Name = "comboBoxDateOffsetType";
            this.comboBoxDateOffsetType.Size = new System.Drawing.Size(80, 20);
            this.comboBoxDateOffsetType.SelectedIndexChanged += new System.EventHandler(this.Preview);
            // 
            // labelTimeOffset
            // 
            this.labelTimeOffset.AutoSize = true;
            this.labelTimeOffset.Location = new System.Drawing.Point(10, 107);
            this.labelTimeOffset.Name = "labelTimeOffset";
            // 
            // textBoxHour
            // 
            this.textBoxHour.Location = new System.Drawing.Point(90, 104);
            this.textBoxHour.Name = "textBoxHour";
            this.textBoxHour.Size = new System.Drawing.Size(50, 19);
            this.textBoxHour.MaxLength = 5;
            this.textBoxHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.SignedDigit_KeyPress);
            this.textBoxHour.TextChanged += new System.EventHandler(this.Preview);
            // 
            // labelHour
            // 
            this.labelHour.AutoSize = true;
            this.labelHour.Location = new System.Drawing.Point(145, 107);
            this.labelHour.Name = "labelHour";
            // 
            // textBoxMinute
            // 
            this.textBoxMinute.Location = new System.Drawing.Point(200, 104);
            this.textBoxMinute.Name = "textBoxMinute";
            this.textBoxMinute.Size = new System.Drawing.Size(50, 19);
            this.textBoxMinute.MaxLength = 5;
            this.textBoxMinute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.SignedDigit_KeyPress);
            this.textBoxMinute.TextChanged += new System.EventHandler(this.Preview);
            // 
            // labelMinute
            // 
            this.labelMinute.AutoSize = true;
            this.labelMinute.Location = new System.Drawing.Point(255, 107);
            this.labelMinute.Name = "labelMinute";
            // 
            // labelInit
            // 
            this.labelInit.AutoSize = true;
            this.labelInit.Location = new System.Drawing.Point(10, 135);
            this.labelInit.Name = "labelInit";
            // 
            // textBoxInit
            // 
            this.textBoxInit.Location = new System.Drawing.Point(90, 132);
            this.textBoxInit.Name = "textBoxInit";
            this.textBoxInit.Size = new System.Drawing.Size(70, 19);
            this.textBoxInit.MaxLength = 9;
            this.textBoxInit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            this.textBoxInit.TextChanged += new System.EventHandler(this.Preview);
            // 
            // labelMax
            // 
            this.labelMax.AutoSize = true;
            this.labelMax.Location = new System.Drawing.Point(170, 135);
            this.labelMax.Name = "labelMax";
            // 
            // textBoxMax
            // 
            this.textBoxMax.Location = new System.Drawing.Point(230, 132);
            this.textBoxMax.Name = "textBoxMax";
            this.textBoxMax.Size = new System.Drawing.Size(70, 19);
            this.textBoxMax.MaxLength = 9;
            this.textBoxMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // labelCounter
            // 
            this.labelCounter.AutoSize = true;
            this.labelCounter.Location = new System.Drawing.Point(310, 135);
            this.labelCounter.Name = "labelCounter";
            // 
            // textBoxCounter
            // 
            this.textBoxCounter.Location = new System.Drawing.Point(370, 132);
            this.textBoxCounter.Name = "textBoxCounter";
            this.textBoxCounter.Size = new System.Drawing.Size(60, 19);
            this.textBoxCounter.MaxLength = 9;
            this.textBoxCounter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // labelIncDec
            // 
            this.labelIncDec.AutoSize = true;
            this.labelIncDec.Location = new System.Drawing.Point(10, 163);
            this.labelIncDec.Name = "labelIncDec";
            // 
            // comboBoxIncDec
            // 
            this.comboBoxIncDec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIncDec.Location = new System.Drawing.Point(90, 160);
            this.comboBoxIncDec.Name = "comboBoxIncDec";
            this.comboBoxIncDec.Size = new System.Drawing.Size(120, 20);
            // 
            // labelPrints
            // 
            this.labelPrints.AutoSize = true;
            this.labelPrints.Location = new System.Drawing.Point(230, 163);
            this.labelPrints.Name = "labelPrints";
            // 
            // textBoxPrints
            // 
            this.textBoxPrints.Location = new System.Drawing.Point(300, 160);
            this.textBoxPrints.Name = "textBoxPrints";
            this.textBoxPrints.Size = new System.Drawing.Size(60, 19);
            this.textBoxPrints.MaxLength = 9;
            this.textBoxPrints.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DialogCommon.Digit_KeyPress);
            // 
            // labelSerialFormat
            // 
            this.labelSerialFormat.AutoSize = true;
            this.labelSerialFormat.Location = new System.Drawing.Point(10, 191);
            this.labelSerialFormat.Name = "labelSerialFormat";
            // 
            // textBoxSerialFormat
            // 
            this.textBoxSerialFormat.Location = new System.Drawing.Point(90, 188);
            this.textBoxSerialFormat.Name = "textBoxSerialFormat";
            this.textBoxSerialFormat.Size = new System.Drawing.Size(120, 19);
            this.textBoxSerialFormat.TextChanged += new System.EventHandler(this.Preview);
            // 
            // TextModeControl
            // 
            this.Size = new System.Drawing.Size(445, 225);
            this.Controls.Add(this.groupBoxMode);
            this.Name = "TextModeControl";
            this.groupBoxMode.ResumeLayout(false);
            this.groupBoxMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
