/*
 * Builds or edits a one-dimensional barcode object. Load fills the controls either from a stored
 * item or from a default record, and OK turns them back into values. OK checks the serial fields,
 * the bar height and the data, then draws a trial bitmap to measure the barcode. The results go
 * into GlobalData.BarcodeInfo and GlobalData.MouseUI.rect before DialogCommon.Store is called. The
 * field data carries the loaded record from Load to OK. SerialTexts and SerialSet are static and
 * find controls by name, so any form passed to them must contain controls with exactly those
 * names.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LayoutDesigner2
{
    /// <summary>
    /// １次元バーコードの作成・変更。GlobalData.EditInfo.barcode1 が "" なら新規(位置は MouseUI.rect)、
    /// それ以外はその名前のバーコードを変更する。サイズは BarcodeAPI が描いた画像の大きさ
    /// (バーの高さ + HRI 1段につき 28 ドット)。
    /// </summary>
    public partial class Barcode1dForm : Form
    {
        /// <summary>
        /// Empty for a new barcode; otherwise it is the edited component's name, passed on through
        /// BarcodeInfo.compo_name and Store.
        /// </summary>
        string name = "";
        /// <summary>
        /// buttonOK_Click reads the serial type, object inc/dec and print-object values from here,
        /// because the dialog has no controls for them.
        /// </summary>
        StructData.SOP_OBJECT_BARCODE_1D data;

        public Barcode1dForm()
        {
            InitializeComponent();
        }

        private void Barcode1dForm_Load(object sender, EventArgs e)
        {
            // These defaults remain when creating a barcode, or when the named item cannot be
            // fetched.
            Rectangle rect = GlobalData.MouseUI.rect;
            int angle = 0;
            int bar_height = 162;

            this.Text = DialogCommon.Lang("１次元バーコード", "1D barcode");
            labelName.Text = DialogCommon.Lang("名前", "Name");
            labelX.Text = "X";
            labelY.Text = "Y";
            labelAngle.Text = DialogCommon.Lang("角度", "Angle");
            labelType.Text = DialogCommon.Lang("種類", "Type");
            labelBarWidth.Text = DialogCommon.Lang("バー幅", "Bar width");
            labelBarHeight.Text = DialogCommon.Lang("バーの高さ", "Bar height");
            labelHri.Text = DialogCommon.Lang("HRI位置", "HRI position");
            labelHriSize.Text = DialogCommon.Lang("HRIサイズ", "HRI size");
            labelData.Text = DialogCommon.Lang("データ", "Data");
            buttonOK.Text = "OK";
            buttonCANCEL.Text = DialogCommon.Lang("キャンセル", "Cancel");
            // The order of the items matters: type and bar width map to stored values as index +
            // 1, while HRI position and HRI size store the index itself.
            comboBoxAngle.Items.AddRange(DialogCommon.AngleNames);
            // 並びは DefineData.BARCODE1D_TYPE_* (1～9) の順
            comboBoxType.Items.AddRange(new object[] { "UPC-A", "UPC-E", "JAN13", "JAN8", "CODE39", "ITF", "CODABAR", "CODE128", "CODE93" });
            comboBoxBarWidth.Items.AddRange(new object[] { "1", "2", "3", "4" });
            comboBoxHri.Items.AddRange(GlobalData.SelectLang == "ja-JP" ? new object[] { "なし", "上", "下", "上下" } : new object[] { "None", "Above", "Below", "Both" });
            comboBoxHriSize.Items.AddRange(GlobalData.SelectLang == "ja-JP" ? new object[] { "小", "大" } : new object[] { "Small", "Large" });
            textBoxX.MaxLength = 4;
            textBoxY.MaxLength = 4;
            textBoxBarHeight.MaxLength = 3;
            // This must run before comboBoxSerialDir.SelectedIndex is set below, because it adds
            // that combo's items, and an index on an empty list throws.
            SerialTexts(this);

            // Defaults for a new barcode: JAN13, bar width 2, HRI index 2.
            data = new StructData.SOP_OBJECT_BARCODE_1D();
            data.BarcodeType = DefineData.BARCODE1D_TYPE_JAN13;
            data.BarWidth = 2;
            data.HriLocate = 2;
            data.BarcodeData = "";
            name = GlobalData.EditInfo.barcode1;
            if (name != "")
            {
                object obj = null;
                if (EditData2.get_item_object(name, ref obj))
                {
                    StructData.StorageObjectItem item = (StructData.StorageObjectItem)obj;
                    // The & 3 keeps only the low two bits, so the angle is 0 to 3 and is used
                    // directly as the angle combo index.
                    angle = (int)((StructData.SOP_OBJECT_HEADER)item.header_data).ObjectAngle & 3;
                    data = (StructData.SOP_OBJECT_BARCODE_1D)item.variable_data;
                    EditData2.get_item_rect(name, ref rect);
                    // 描画画像の高さ = バーの高さ + HRI段数 × 28
                    bar_height = ((angle % 2 == 0) ? rect.Height : rect.Width) - ViewData.HriHeight(data.HriLocate);
                }
            }
            else
            {
                // SerialStruct(0) supplies every serial field of a new record.
                SerialNumber.SerialStruct s = new SerialNumber.SerialStruct(0);
                data.SerialNumber = s.serial_number; data.SerialNumberType = s.serial_number_type;
                data.SerialIncDec = s.serial_incdec; data.ObjectIncDec = s.object_incdec;
                data.SerialCounter = s.counter; data.SerialFormat = s.serial_format;
                data.CounterInit = s.count_init; data.CounterMax = s.count_max;
                data.PrintSerial = s.print_serial; data.PrintObject = s.print_object;
            }
            textBoxCompoName.Text = name;
            textBoxX.Text = rect.X.ToString();
            textBoxY.Text = rect.Y.ToString();
            comboBoxAngle.SelectedIndex = angle;
            // A type outside UPCA..CODE93 falls back to index 2, the JAN13 entry.
            comboBoxType.SelectedIndex = (data.BarcodeType >= DefineData.BARCODE1D_TYPE_UPCA && data.BarcodeType <= DefineData.BARCODE1D_TYPE_CODE93) ? data.BarcodeType - 1 : 2;
            // A bar width outside 1..4 shows as 1.
            comboBoxBarWidth.SelectedIndex = (data.BarWidth >= 1 && data.BarWidth <= 4) ? data.BarWidth - 1 : 0;
            textBoxBarHeight.Text = bar_height.ToString();
            comboBoxHri.SelectedIndex = (data.HriLocate >= 0 && data.HriLocate <= 3) ? data.HriLocate : 0;
            comboBoxHriSize.SelectedIndex = (data.HriSize == 1) ? 1 : 0;
            string text = data.BarcodeData ?? "";
            // CODE128 の先頭の開始コード(103/104/105)は {A {B {C で表示する
            if (data.BarcodeType == DefineData.BARCODE1D_TYPE_CODE128 && text.Length > 0 && text[0] >= (char)103 && text[0] <= (char)105)
            {
                // For example, a stored first char of 104 gives 'A' + 1 = 'B', so the text reads
                // "{B" followed by the rest.
                text = "{" + (char)('A' + text[0] - 103) + text.Substring(1);
            }
            textBoxData.Text = text;
            checkBoxSerial.Checked = (data.SerialNumber == (uint)StructData.SopHeader.SerialNumberEnableType.ON);
            textBoxSerialInit.Text = data.CounterInit.ToString();
            textBoxSerialStep.Text = data.SerialCounter.ToString();
            textBoxSerialMax.Text = data.CounterMax.ToString();
            // Any nonzero direction shows as the second entry.
            comboBoxSerialDir.SelectedIndex = (data.SerialIncDec == 0) ? 0 : 1;
            // A null format shows as "#", the same fallback SerialSet uses for an empty format.
            textBoxSerialFormat.Text = data.SerialFormat ?? "#";
        }

        /// <summary>
        /// シリアル番号欄の表示文字(２次元バーコードと共通)
        /// </summary>
        internal static void SerialTexts(Form form)
        {
            // Each row holds a control name, then its Japanese and English text. Find searches
            // nested controls too, and [0] throws if a name is missing.
            Control[] c;
            string[,] texts = {
                { "checkBoxSerial", "シリアル番号", "Serial number" },
                { "labelSerialInit", "開始値", "Start" },
                { "labelSerialStep", "増減値", "Step" },
                { "labelSerialMax", "終了値", "Limit" },
                { "labelSerialFormat", "書式", "Format" },
                { "labelSerialDir", "方向", "Direction" } };
            for (int i = 0; i < texts.GetLength(0); i++)
            {
                c = form.Controls.Find(texts[i, 0], true);
                c[0].Text = DialogCommon.Lang(texts[i, 1], texts[i, 2]);
            }
            // Entry 0 is up and entry 1 is down; SerialSet stores the selected index as
            // serial_incdec.
            c = form.Controls.Find("comboBoxSerialDir", true);
            ((ComboBox)c[0]).Items.AddRange(GlobalData.SelectLang == "ja-JP" ? new object[] { "増加", "減少" } : new object[] { "Up", "Down" });
            ((TextBox)form.Controls.Find("textBoxSerialInit", true)[0]).MaxLength = 9;
            ((TextBox)form.Controls.Find("textBoxSerialStep", true)[0]).MaxLength = 9;
            ((TextBox)form.Controls.Find("textBoxSerialMax", true)[0]).MaxLength = 9;
        }

        /// <summary>
        /// シリアル番号欄を BarcodeInfo に書く(表示しない項目は読み込んだ値のまま)。
        /// シリアル番号ありのときはデータを開始値の文字列にする。書式が使えなければ false。
        /// </summary>
        internal static bool SerialSet(Form form, ref string barcode_data, uint serial_type, uint object_incdec, uint print_object)
        {
            // Reads the checkbox state and the text fields of whichever form is passed in, so
            // Barcode1dForm and the two-dimensional form share it.
            bool on = ((CheckBox)form.Controls.Find("checkBoxSerial", true)[0]).Checked;
            uint init, step, max;
            string fmt = form.Controls.Find("textBoxSerialFormat", true)[0].Text;
            // A failed parse, such as an empty field, leaves the value at 0. MaxLength 9 keeps
            // entries at or below 999,999,999, which fits both uint and the Int32 cast below.
            uint.TryParse(form.Controls.Find("textBoxSerialInit", true)[0].Text, out init);
            uint.TryParse(form.Controls.Find("textBoxSerialStep", true)[0].Text, out step);
            uint.TryParse(form.Controls.Find("textBoxSerialMax", true)[0].Text, out max);
            // An empty format becomes "#" both for generation and for storage.
            if (fmt == "")
            {
                fmt = "#";
            }
            if (on)
            {
                // With serial numbering on, the barcode data is replaced by the start value
                // formatted with fmt, which discards the typed data.
                try
                {
                    barcode_data = SerialNumber.SerialString((Int32)init, fmt);
                }
                catch (FormatException)
                {
                    // It returns before any BarcodeInfo write, so a rejected format changes
                    // nothing.
                    return false;
                }
            }
            // print_serial starts at the start value.
            GlobalData.BarcodeInfo.serial_number = on ? (uint)StructData.SopHeader.SerialNumberEnableType.ON : (uint)StructData.SopHeader.SerialNumberEnableType.OFF;
            GlobalData.BarcodeInfo.serial_number_type = serial_type;
            GlobalData.BarcodeInfo.serial_incdec = (uint)((ComboBox)form.Controls.Find("comboBoxSerialDir", true)[0]).SelectedIndex;
            GlobalData.BarcodeInfo.object_incdec = object_incdec;
            GlobalData.BarcodeInfo.counter = step;
            GlobalData.BarcodeInfo.serial_format = fmt;
            GlobalData.BarcodeInfo.count_init = init;
            GlobalData.BarcodeInfo.count_max = max;
            GlobalData.BarcodeInfo.print_serial = init;
            GlobalData.BarcodeInfo.print_object = print_object;
            return true;
        }

        /// <summary>
        /// The order matters: SerialSet may replace the text first, the CODE128 start code is then
        /// applied to that text, and only the final text is measured and stored.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Index + 1 turns the combo position back into the BARCODE1D_TYPE value (1 to 9).
            int type = comboBoxType.SelectedIndex + 1;
            int angle = comboBoxAngle.SelectedIndex;
            int hri = comboBoxHri.SelectedIndex;
            int bar_height = DialogCommon.ToInt(textBoxBarHeight);
            string text = textBoxData.Text;
            StructData.SOP_OBJECT_BARCODE_1D d = data;

            // The loaded hidden serial fields are passed through unchanged.
            if (!SerialSet(this, ref text, data.SerialNumberType, data.ObjectIncDec, data.PrintObject))
            {
                DialogCommon.ShowError("シリアル番号の書式が正しくありません。", "The serial number format is invalid.");
                return;
            }
            // BarcodeAPI.SetBarcodeHeight の範囲
            if (bar_height < 1 || bar_height > 255)
            {
                DialogCommon.ShowError("バーの高さは1～255にしてください。", "The bar height must be 1 to 255.");
                return;
            }
            // CODE128 は先頭の {A {B {C を開始コード 103/104/105 にする(無ければ {B)
            if (type == DefineData.BARCODE1D_TYPE_CODE128)
            {
                // For example, "{C1234" becomes char 105 + "1234". Any other text, including
                // "{D…", gets char 104 in front and keeps its leading characters.
                if (text.Length >= 2 && text[0] == '{' && text[1] >= 'A' && text[1] <= 'C')
                {
                    text = (char)(103 + text[1] - 'A') + text.Substring(2);
                }
                else
                {
                    text = (char)104 + text;
                }
            }
            // 画面と同じ描き方で大きさを決める
            d.BarcodeType = type;
            d.BarWidth = comboBoxBarWidth.SelectedIndex + 1;
            d.HriLocate = hri;
            d.BarcodeData = text;
            // A null bitmap means the data does not suit the chosen type; otherwise the bitmap's
            // size sets the component's size.
            Bitmap bmp = ViewData.Barcode1dBitmap(d, bar_height);
            if (bmp == null)
            {
                DialogCommon.ShowError("このバーコードの種類では使えないデータです。", "The data cannot be used for this barcode type.");
                return;
            }
            // X and Y come from the text boxes, and the size comes from the bitmap adjusted for
            // the angle.
            Rectangle rect = new Rectangle(new Point(DialogCommon.ToInt(textBoxX), DialogCommon.ToInt(textBoxY)), DialogCommon.AngleSize(bmp.Size, angle));
            // Only the size is kept, so the bitmap is released at once.
            bmp.Dispose();
            // If the check fails, the method returns without storing and the dialog stays open.
            if (!DialogCommon.RectCheck(rect))
            {
                return;
            }
            // These are written only after every check has passed. The serial fields were already
            // set by SerialSet.
            GlobalData.BarcodeInfo.compo_name = name;
            GlobalData.BarcodeInfo.compo_angle = angle;
            GlobalData.BarcodeInfo.barcode_type = type;
            GlobalData.BarcodeInfo.hri_locate = hri;
            GlobalData.BarcodeInfo.hri_size = comboBoxHriSize.SelectedIndex;
            GlobalData.BarcodeInfo.bar_width = comboBoxBarWidth.SelectedIndex + 1;
            GlobalData.BarcodeInfo.barcode_data = text;
            // Store takes the measured rectangle from here.
            GlobalData.MouseUI.rect = rect;
            DialogCommon.Store(this, StructData.SOP_COMPONENT_TYPE.BARCODE_1D, name);
        }
    }
}
