/*
 * A dialog that edits a text object drawn with a Windows font. Form_Load fills a _TextInfo with
 * DefineData defaults and, when GlobalData.EditInfo.text finds a stored item, overwrites it with
 * that item's header, text data and area; the fields then fill the controls and TextModeControl.
 * Changing the angle rotates the area fields around their centre through DialogCommon.RotateRect,
 * with angle_old holding the previous step. buttonOK_Click reads the controls back, checks them,
 * measures the text when auto size is on, and only then sets GlobalData.TextInfo and MouseUI.rect
 * and calls DialogCommon.Store.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LayoutDesigner2
{
    /// <summary>
    /// ﾃｷｽﾄ(Windows ﾌｫﾝﾄ)の設定(EditInfo.text が "" なら新規、MouseUI.rect が領域)
    /// </summary>
    public partial class TextForm : Form
    {
        /// <summary>
        /// buttonOK_Click starts from this value, so fields the form does not show keep what
        /// Form_Load loaded.
        /// </summary>
        private StructData._TextInfo info;
        //角度欄の前の値(角度を変えると領域欄を中心の回りに回す)
        private int angle_old;

        public TextForm()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // For a new object the area is the one taken from the mouse; an existing item replaces
            // it below.
            Rectangle rect = GlobalData.MouseUI.rect;

            this.Text = DialogCommon.Lang("テキスト", "Text");
            labelName.Text = DialogCommon.Lang("名前", "Name");
            labelText.Text = DialogCommon.Lang("文字列", "Text");
            labelFont.Text = DialogCommon.Lang("フォント", "Font");
            labelPoint.Text = "pt";
            checkBoxBold.Text = DialogCommon.Lang("太字", "Bold");
            checkBoxItalic.Text = DialogCommon.Lang("斜体", "Italic");
            checkBoxUnderline.Text = DialogCommon.Lang("下線", "Underline");
            checkBoxStrikeout.Text = DialogCommon.Lang("取消線", "Strikeout");
            labelAlign.Text = DialogCommon.Lang("配置", "Alignment");
            checkBoxAutoSize.Text = DialogCommon.Lang("文字列に合わせる", "Auto size");
            labelAngle.Text = DialogCommon.Lang("角度", "Angle");
            labelX.Text = "X";
            labelY.Text = "Y";
            labelWidth.Text = DialogCommon.Lang("幅", "Width");
            labelHeight.Text = DialogCommon.Lang("高さ", "Height");
            buttonOK.Text = "OK";
            buttonCANCEL.Text = DialogCommon.Lang("キャンセル", "Cancel");
            // 配置(ViewData と同じ 0:左 1:中央 2:右)
            comboBoxAlign.Items.AddRange(GlobalData.SelectLang == "ja-JP"
                ? new object[] { "左", "中央", "右" } : new object[] { "Left", "Center", "Right" });
            // The list index is the angle step 0 to 3, the same number angle_old and compo_angle
            // use.
            comboBoxAngle.Items.AddRange(DialogCommon.AngleNames);
            foreach (FontFamily family in FontFamily.Families)
            {
                comboBoxFontName.Items.Add(family.Name);
            }
            comboBoxFontSize.Items.AddRange(new object[] { "6", "8", "9", "10", "11", "12", "14", "16", "18", "20", "24", "28", "36", "48", "72" });

            // 新規はDefineData の既定値
            info = new StructData._TextInfo();
            // The default font and charset depend on the selected UI language.
            if (GlobalData.SelectLang == "ja-JP")
            {
                info.font_name = DefineData.DEFAULT_FONT_NAME;
                info.font_charset = DefineData.DEFAULT_FONT_CHARSET;
            }
            else
            {
                info.font_name = DefineData.DEFAULT_FONT_NAME_ENG;
                info.font_charset = DefineData.DEFAULT_FONT_CHARSET_ENG;
            }
            info.font_point = DefineData.DEFAULT_FONT_SIZE;
            info.font_italic = DefineData.DEFAULT_FONT_ITALIC;
            info.font_bold = DefineData.DEFAULT_FONT_BOLD;
            info.font_strikeout = DefineData.DEFAULT_FONT_STRIKE;
            info.font_underline = DefineData.DEFAULT_FONT_UNDERLINE;
            info.text = "";
            // Runs after the font defaults and before the item copy, so the values of an edited
            // item win over anything it sets.
            TextModeControl.SetDefault(ref info);

            object get_item = null;
            // An empty name skips the lookup. If the lookup fails the defaults stay, the name box
            // stays empty, and compo_name still gets the name.
            if (GlobalData.EditInfo.text != "" && EditData2.get_item_object(GlobalData.EditInfo.text, ref get_item))
            {
                // header_data and variable_data are cast to the text types, so an item of another
                // kind would throw InvalidCastException here.
                StructData.StorageObjectItem item = (StructData.StorageObjectItem)get_item;
                StructData.SOP_OBJECT_HEADER header = (StructData.SOP_OBJECT_HEADER)item.header_data;
                StructData.SOP_OBJECT_TEXT t = (StructData.SOP_OBJECT_TEXT)item.variable_data;
                info.compo_angle = (int)header.ObjectAngle;
                info.text = t.Text;
                info.font_name = t.FontName;
                info.font_point = t.FontSize;
                info.font_italic = t.FontItalic;
                info.font_underline = t.FontUnderline;
                info.font_strikeout = t.FontStrikeout;
                info.font_bold = t.FontBold;
                info.font_charset = t.CharSet;
                info.align = t.Align;
                info.auto_size = t.AutoSize;
                info.date_time = t.DateTime;
                info.date_time_select = t.DateTimeSelect;
                info.date_time_type = t.DateTimeType;
                info.date_time_offset1 = t.DateTimeOffset1;
                info.date_time_offset2 = t.DateTimeOffset2;
                info.printer_clock = t.PrinterClock;
                info.printer_clock_type = t.PrinterClockType;
                info.serial_number = t.SerialNumber;
                info.serial_number_type = t.SerialNumberType;
                info.serial_incdec = t.SerialIncDec;
                info.object_incdec = t.ObjectIncDec;
                info.counter = t.SerialCounter;
                info.serial_format = t.SerialFormat;
                info.count_init = t.CounterInit;
                info.count_max = t.CounterMax;
                info.print_serial = t.PrintSerial;
                info.print_object = t.PrintObject;
                // Replaces the mouse area with the item's current area.
                EditData2.get_item_rect(GlobalData.EditInfo.text, ref rect);
                textBoxCompoName.Text = header.ObjectName;
            }
            // Empty for a new object.
            info.compo_name = GlobalData.EditInfo.text;

            textBoxText.Text = info.text;
            comboBoxFontName.Text = info.font_name;
            comboBoxFontSize.Text = info.font_point.ToString();
            checkBoxBold.Checked = (info.font_bold != 0);
            checkBoxItalic.Checked = (info.font_italic != 0);
            checkBoxUnderline.Checked = (info.font_underline != 0);
            checkBoxStrikeout.Checked = (info.font_strikeout != 0);
            // An out-of-range value falls back to 0 (Left); with three items, an align of 5
            // selects index 0.
            comboBoxAlign.SelectedIndex = (info.align < comboBoxAlign.Items.Count) ? (int)info.align : 0;
            checkBoxAutoSize.Checked = (info.auto_size != 0);
            // CheckedChanged fires only when the value changes, so a direct call makes the width
            // and height boxes match the loaded flag.
            checkBoxAutoSize_CheckedChanged(null, null);
            DialogCommon.SetRect(rect, textBoxX, textBoxY, textBoxWidth, textBoxHeight);
            // The mask keeps the low two bits, so 5 becomes 1 (90°). It is set before
            // SelectedIndex, so the handler that the next line fires gets the loaded angle as the
            // previous one.
            angle_old = info.compo_angle & 3;
            comboBoxAngle.SelectedIndex = angle_old;
            textModeControl1.ShowInfo(info, textBoxText);
        }

        private void checkBoxAutoSize_CheckedChanged(object sender, EventArgs e)
        {
            // 自動ｻｲｽﾞでは幅と高さは文字列から決まる
            textBoxWidth.Enabled = textBoxHeight.Enabled = !checkBoxAutoSize.Checked;
        }

        private void comboBoxAngle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // RotateRect returns the new angle, which becomes the previous angle for the next
            // change.
            angle_old = DialogCommon.RotateRect(angle_old, comboBoxAngle, textBoxX, textBoxY, textBoxWidth, textBoxHeight);
        }

        /// <summary>
        /// 文字列の大きさ(ﾄﾞｯﾄ、回転前)。ViewData と同じ換算: 画素 = pt × ﾄﾞｯﾄ/mm × 25.4 / 72
        /// </summary>
        public static Size MeasureText(StructData._TextInfo t)
        {
            // A 10 pt font gives 10 × 8 × 25.4 / 72 ≈ 28.2 px at 8 dots/mm and ≈ 42.3 px at 12
            // dots/mm.
            float dots_mm = (GlobalData.CURRENT_DPI == (int)GlobalData.CURRENT_RESOLUTION.COMPATIBILITY) ? 8f : 12f;
            FontStyle style = FontStyle.Regular;
            if (t.font_bold != 0) style |= FontStyle.Bold;
            if (t.font_italic != 0) style |= FontStyle.Italic;
            if (t.font_underline != 0) style |= FontStyle.Underline;
            if (t.font_strikeout != 0) style |= FontStyle.Strikeout;
            // GraphicsUnit.Pixel makes the measurement come out in printer dots, and the charset
            // is cast to a byte for the Font constructor.
            using (Font font = new Font(t.font_name, t.font_point * dots_mm * 25.4f / 72f, style, GraphicsUnit.Pixel, (byte)t.font_charset))
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // A 1×1 bitmap is used only to get a Graphics to measure with.
                SizeF size = g.MeasureString(t.text, font);
                // Each side is rounded up and held at 2 or more, so a width of 28.2 becomes 29.
                return new Size(Math.Max(2, (int)Math.Ceiling(size.Width)), Math.Max(2, (int)Math.Ceiling(size.Height)));
            }
        }

        /// <summary>
        /// Each early return leaves GlobalData unchanged and calls nothing in Store.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            StructData._TextInfo t = info;
            Rectangle rect = DialogCommon.GetRect(textBoxX, textBoxY, textBoxWidth, textBoxHeight);

            t.font_name = comboBoxFontName.Text.Trim();
            t.font_point = (uint)DialogCommon.ToInt(comboBoxFontSize);
            // The font name and size are checked before any other control is read.
            if (t.font_name == "")
            {
                DialogCommon.ShowError("フォントを選んでください。", "Please choose a font.");
                return;
            }
            // font_point is unsigned, so this rejects only 0.
            if (t.font_point < 1)
            {
                DialogCommon.ShowError("文字サイズは1以上です。", "The font size must be 1 or more.");
                return;
            }
            t.font_bold = checkBoxBold.Checked ? 1u : 0u;
            t.font_italic = checkBoxItalic.Checked ? 1u : 0u;
            t.font_underline = checkBoxUnderline.Checked ? 1u : 0u;
            t.font_strikeout = checkBoxStrikeout.Checked ? 1u : 0u;
            t.align = (uint)comboBoxAlign.SelectedIndex;
            t.auto_size = checkBoxAutoSize.Checked ? 1u : 0u;
            t.compo_angle = comboBoxAngle.SelectedIndex;
            // A false result stops the save without touching the area.
            if (!textModeControl1.GetInfo(ref t))
            {
                return;
            }
            // The measurement comes after all font fields and the text mode are set. X and Y stay
            // as typed, and only the size is replaced by AngleSize of the measured size at the
            // chosen angle.
            if (checkBoxAutoSize.Checked)
            {
                rect.Size = DialogCommon.AngleSize(MeasureText(t), t.compo_angle);
            }
            if (!DialogCommon.RectCheck(rect))
            {
                return;
            }

            // TextInfo and MouseUI.rect must be set before Store. Store gets the edited name,
            // which is empty for a new object.
            GlobalData.TextInfo = t;
            GlobalData.MouseUI.rect = rect;
            DialogCommon.Store(this, StructData.SOP_COMPONENT_TYPE.TEXT, GlobalData.EditInfo.text);
        }
    }
}
