/*
 * Edits one printer-text object placed at a point, with its size taken from the text rather than
 * entered by the user. Form_Load starts from defaults and TextModeControl.SetDefault, overlays the
 * stored object named by GlobalData.EditInfo.ptext when it is found, and shows the result, handing
 * the date, clock and serial fields to textModeControl1. buttonOK_Click gathers the font, zoom and
 * angle fields and lets textModeControl1.GetInfo finish the settings. It then measures the text
 * with the printer font to get the rectangle size and checks the rectangle. Only after that does
 * it write GlobalData.TextInfo and MouseUI.rect and call DialogCommon.Store.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LayoutDesigner2
{
    /// <summary>
    /// ﾌﾟﾘﾝﾀ文字の設定(EditInfo.ptext が "" なら新規、MouseUI.rect の位置に置く。大きさは文字列から決まる)
    /// </summary>
    public partial class PTextForm : Form
    {
        /// <summary>
        /// Settings as loaded. buttonOK_Click builds its result from this, so fields the dialog
        /// does not show keep their loaded values.
        /// </summary>
        private StructData._TextInfo info;

        public PTextForm()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            Rectangle rect = GlobalData.MouseUI.rect;

            this.Text = DialogCommon.Lang("プリンタテキスト", "Printer Text");
            labelName.Text = DialogCommon.Lang("名前", "Name");
            labelText.Text = DialogCommon.Lang("文字列", "Text");
            labelPrinterFont.Text = DialogCommon.Lang("フォント", "Font");
            checkBoxBold.Text = DialogCommon.Lang("太字", "Bold");
            checkBoxItalic.Text = DialogCommon.Lang("斜体", "Italic");
            checkBoxUnderline.Text = DialogCommon.Lang("下線", "Underline");
            labelWidthZoom.Text = DialogCommon.Lang("横倍率", "Width zoom");
            labelHeightZoom.Text = DialogCommon.Lang("縦倍率", "Height zoom");
            labelAngle.Text = DialogCommon.Lang("角度", "Angle");
            labelX.Text = "X";
            labelY.Text = "Y";
            buttonOK.Text = "OK";
            buttonCANCEL.Text = DialogCommon.Lang("キャンセル", "Cancel");
            // DefineData.EDIT_PRINTER_FONTA/B の順
            comboBoxPrinterFont.Items.AddRange(GlobalData.SelectLang == "ja-JP"
                ? new object[] { "フォントA", "フォントB" } : new object[] { "Font A", "Font B" });
            // 倍率は Printer_Font_Type.MAX_PRINTER_FONT_ZOOM_2_0 まで(EditData2.PrinterTypeChangeUpdate と同じ上限)
            for (int i = 1; i <= (int)StructData.StorageObjectItem.Printer_Font_Type.MAX_PRINTER_FONT_ZOOM_2_0; i++)
            {
                // Entry i-1 holds zoom i, so index and zoom differ by one; ZoomIndex and
                // buttonOK_Click rely on this.
                comboBoxWidthZoom.Items.Add(i.ToString());
                comboBoxHeightZoom.Items.Add(i.ToString());
            }
            comboBoxAngle.Items.AddRange(DialogCommon.AngleNames);

            info = new StructData._TextInfo();
            info.text = "";
            // Defaults for a new object are font A, zoom 1 both ways and empty text; SetDefault
            // then fills the remaining fields it handles.
            info.printer_font = info.printer_font_type = DefineData.EDIT_PRINTER_FONTA;
            info.printer_font_width_zoom = info.printer_font_height_zoom = 1;
            TextModeControl.SetDefault(ref info);

            object get_item = null;
            // Every field read from the stored object replaces its default. If the name is set but
            // the lookup fails, the defaults stay but compo_name keeps that name.
            if (GlobalData.EditInfo.ptext != "" && EditData2.get_item_object(GlobalData.EditInfo.ptext, ref get_item))
            {
                StructData.StorageObjectItem item = (StructData.StorageObjectItem)get_item;
                StructData.SOP_OBJECT_HEADER header = (StructData.SOP_OBJECT_HEADER)item.header_data;
                StructData.SOP_OBJECT_TEXT_PRINTER t = (StructData.SOP_OBJECT_TEXT_PRINTER)item.variable_data;
                info.compo_angle = (int)header.ObjectAngle;
                info.text = t.Text;
                info.printer_font = info.printer_font_type = t.PrinterFont;
                info.printer_font_bold = t.FontBold;
                info.printer_font_underline = t.FontUnderline;
                info.printer_font_italic = t.FontItalic;
                info.printer_font_height_zoom = t.HeightZoom;
                info.printer_font_width_zoom = t.WidthZoom;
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
                // Replaces the MouseUI position with the stored rectangle; only its X and Y are
                // shown.
                EditData2.get_item_rect(GlobalData.EditInfo.ptext, ref rect);
                textBoxCompoName.Text = header.ObjectName;
            }
            info.compo_name = GlobalData.EditInfo.ptext;

            textBoxText.Text = info.text;
            // Any font type other than B shows as font A.
            comboBoxPrinterFont.SelectedIndex = (info.printer_font_type == DefineData.EDIT_PRINTER_FONTB) ? 1 : 0;
            checkBoxBold.Checked = (info.printer_font_bold == (uint)StructData.StorageObjectItem.Printer_Text_Type.BOLD_ON);
            checkBoxItalic.Checked = (info.printer_font_italic == (uint)StructData.StorageObjectItem.Printer_Text_Type.ITALIC_ON);
            checkBoxUnderline.Checked = (info.printer_font_underline == (uint)StructData.StorageObjectItem.Printer_Text_Type.UNDERLINE_ON);
            comboBoxWidthZoom.SelectedIndex = ZoomIndex(info.printer_font_width_zoom);
            comboBoxHeightZoom.SelectedIndex = ZoomIndex(info.printer_font_height_zoom);
            // Masking keeps the index within 0 to 3, so a stored 6 shows as 2.
            comboBoxAngle.SelectedIndex = info.compo_angle & 3;
            textBoxX.Text = rect.X.ToString();
            textBoxY.Text = rect.Y.ToString();
            textModeControl1.ShowInfo(info, textBoxText);
        }

        /// <summary>
        /// Clamps a stored zoom to the range 1 to item count and converts it to a zero-based index:
        /// 0 gives index 0, and with four items 9 gives 3. The width list's count serves both lists
        /// because the same loop fills them.
        /// </summary>
        private int ZoomIndex(uint zoom)
        {
            return Math.Min(Math.Max((int)zoom, 1), comboBoxWidthZoom.Items.Count) - 1;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            StructData._TextInfo t = info;
            // Only the position comes from the boxes; the size is filled in from the measured text
            // below.
            Rectangle rect = new Rectangle(DialogCommon.ToInt(textBoxX), DialogCommon.ToInt(textBoxY), 0, 0);
            int width = 0, height = 0;
            bool measured;

            t.printer_font = t.printer_font_type = (comboBoxPrinterFont.SelectedIndex == 1) ? (uint)DefineData.EDIT_PRINTER_FONTB : (uint)DefineData.EDIT_PRINTER_FONTA;
            t.printer_font_bold = checkBoxBold.Checked ? (uint)StructData.StorageObjectItem.Printer_Text_Type.BOLD_ON : 0u;
            t.printer_font_italic = checkBoxItalic.Checked ? (uint)StructData.StorageObjectItem.Printer_Text_Type.ITALIC_ON : 0u;
            t.printer_font_underline = checkBoxUnderline.Checked ? (uint)StructData.StorageObjectItem.Printer_Text_Type.UNDERLINE_ON : 0u;
            // The inverse of ZoomIndex: index 0 becomes zoom 1.
            t.printer_font_width_zoom = (uint)(comboBoxWidthZoom.SelectedIndex + 1);
            t.printer_font_height_zoom = (uint)(comboBoxHeightZoom.SelectedIndex + 1);
            t.compo_angle = comboBoxAngle.SelectedIndex;
            // When GetInfo reports false the dialog stays open and nothing is stored. The text
            // measured below is whatever t.text holds after this call, since textBoxText is not
            // read in this handler.
            if (!textModeControl1.GetInfo(ref t))
            {
                return;
            }

            // get_item_rect と同じ測り方(ﾌﾟﾘﾝﾀ文字ｻｲｽﾞを２種類にしない対応: 24)
            measured = FontData.GetPrinterStringBitmapSize(24, (int)t.printer_font_width_zoom, (int)t.printer_font_height_zoom, t.text,
                ref width, ref height, checkBoxBold.Checked, checkBoxItalic.Checked, checkBoxUnderline.Checked);
            // A failed measurement or a zero width is treated as text the printer font cannot
            // print.
            if (!measured || width == 0)
            {
                DialogCommon.ShowError("プリンタフォントで印字できない文字列です。", "This text cannot be printed with the printer font.");
                return;
            }
            // AngleSize derives the stored size from the measured size and the chosen angle, so
            // the range check sees the size for that angle.
            rect.Size = DialogCommon.AngleSize(new Size(width, height), t.compo_angle);
            // On a failed check this handler returns without a message of its own, and nothing is
            // stored.
            if (!DialogCommon.RectCheck(rect))
            {
                return;
            }

            // Results are written to GlobalData before Store, which receives only the form, the
            // component type and the name.
            GlobalData.TextInfo = t;
            GlobalData.MouseUI.rect = rect;
            DialogCommon.Store(this, StructData.SOP_COMPONENT_TYPE.PTEXT, GlobalData.EditInfo.ptext);
        }
    }
}
