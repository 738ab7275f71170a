/*
 * Dialog that builds the settings for one 2D barcode component and hands them to
 * DialogCommon.Store. Load fills the localized labels and seeds the data field either with
 * defaults plus fresh serial settings or with the stored item named by EditInfo.barcode2, then
 * mirrors it into the controls. OK reads the controls back into a local struct, applies the serial
 * format to the data text, and renders a bitmap only to measure the footprint. Only when the size
 * fits and everything succeeds are GlobalData.BarcodeInfo and MouseUI.rect written, right before
 * Store is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace LayoutDesigner2
{
    /// <summary>
    /// ２次元バーコード(SQRC を含む)の作成・変更。GlobalData.EditInfo.barcode2 が "" なら新規
    /// (位置は MouseUI.rect)、それ以外はその名前のバーコードを変更する。サイズは描いた画像
    /// (SQRC はサーバーが返す PNG)の大きさ。SQRC は JWT 取得 → ライセンス確認 → PNG 取得の順で、
    /// ライセンスが無ければ何も追加しない。
    /// </summary>
    public partial class Barcode2dForm : Form
    {
        /// <summary>
        /// Stays as read in Load: empty means a new component. OK passes this value to Store, not
        /// the contents of textBoxCompoName.
        /// </summary>
        string name = "";
        /// <summary>
        /// Working values; OK reads the serial type, ObjectIncDec and PrintObject from here and
        /// builds its own struct d from it, but never assigns back to this field.
        /// </summary>
        StructData.SOP_OBJECT_BARCODE_2D_SQRC data;

        public Barcode2dForm()
        {
            InitializeComponent();
        }

        private void Barcode2dForm_Load(object sender, EventArgs e)
        {
            Rectangle rect = GlobalData.MouseUI.rect;
            int angle = 0;

            this.Text = DialogCommon.Lang("２次元バーコード", "2D barcode");
            labelName.Text = DialogCommon.Lang("名前", "Name");
            labelX.Text = "X";
            labelY.Text = "Y";
            labelAngle.Text = DialogCommon.Lang("角度", "Angle");
            labelType.Text = DialogCommon.Lang("種類", "Type");
            labelCellSize.Text = DialogCommon.Lang("セルサイズ", "Cell size");
            labelSymbolSize.Text = DialogCommon.Lang("シンボル/列数", "Symbol/columns");
            labelEcc.Text = DialogCommon.Lang("誤り訂正", "ECC level");
            labelData.Text = DialogCommon.Lang("データ", "Data");
            labelHidden.Text = DialogCommon.Lang("非公開データ", "Hidden data");
            buttonOK.Text = "OK";
            buttonCANCEL.Text = DialogCommon.Lang("キャンセル", "Cancel");
            comboBoxAngle.Items.AddRange(DialogCommon.AngleNames);
            // 並びは DefineData.BARCODE2D_TYPE_* (1～7) の順
            comboBoxType.Items.AddRange(new object[] { "QR Code", "MicroQR", "PDF417", "MicroPDF417", "DataMatrix", "MaxiCode", "SQRC" });
            comboBoxCellSize.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8" });
            comboBoxEcc.Items.AddRange(new object[] { "L", "M", "Q", "H" });
            textBoxX.MaxLength = 4;
            textBoxY.MaxLength = 4;
            textBoxSymbolSize.MaxLength = 3;
            Barcode1dForm.SerialTexts(this);

            // Defaults for a new barcode: CellSize 3 selects index 3, the item "4"; EccLevel 2
            // selects "M".
            data = new StructData.SOP_OBJECT_BARCODE_2D_SQRC();
            data.BarcodeType = DefineData.BARCODE2D_TYPE_QRCODE;
            data.CellSize = 3;
            data.EccLevel = 2;
            data.BarcodeData = "";
            data.HiddenBarcodeData = "";
            name = GlobalData.EditInfo.barcode2;
            if (name != "")
            {
                object obj = null;
                if (EditData2.get_item_object(name, ref obj))
                {
                    StructData.StorageObjectItem item = (StructData.StorageObjectItem)obj;
                    // Masking keeps the low two bits, so the angle is always 0 to 3 and fits
                    // comboBoxAngle; for example, 5 & 3 gives 1.
                    angle = (int)((StructData.SOP_OBJECT_HEADER)item.header_data).ObjectAngle & 3;
                    data = (StructData.SOP_OBJECT_BARCODE_2D_SQRC)item.variable_data;
                    // The stored rectangle replaces the mouse rectangle; only its X and Y reach
                    // the form.
                    EditData2.get_item_rect(name, ref rect);
                }
            }
            else
            {
                // A new component takes the serial settings that SerialStruct(0) provides.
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
            // Types 1 to 7 map to items 0 to 6; any other value falls back to QR Code. Changing
            // the index runs comboBoxType_SelectedIndexChanged, which enables or disables the
            // type-dependent controls.
            comboBoxType.SelectedIndex = (data.BarcodeType >= DefineData.BARCODE2D_TYPE_QRCODE && data.BarcodeType <= DefineData.BARCODE2D_TYPE_SQRC) ? data.BarcodeType - 1 : 0;
            // 保存値はセルサイズ - 1
            comboBoxCellSize.SelectedIndex = (data.CellSize >= 0 && data.CellSize <= 7) ? data.CellSize : 2;
            textBoxSymbolSize.Text = data.SymbolSize.ToString();
            // EccLevel 1 to 4 maps to L, M, Q, H; anything else shows M.
            comboBoxEcc.SelectedIndex = (data.EccLevel >= 1 && data.EccLevel <= 4) ? data.EccLevel - 1 : 1;
            textBoxData.Text = data.BarcodeData ?? "";
            textBoxHidden.Text = data.HiddenBarcodeData ?? "";
            checkBoxSerial.Checked = (data.SerialNumber == (uint)StructData.SopHeader.SerialNumberEnableType.ON);
            textBoxSerialInit.Text = data.CounterInit.ToString();
            textBoxSerialStep.Text = data.SerialCounter.ToString();
            textBoxSerialMax.Text = data.CounterMax.ToString();
            // Any nonzero direction shows item 1.
            comboBoxSerialDir.SelectedIndex = (data.SerialIncDec == 0) ? 0 : 1;
            textBoxSerialFormat.Text = data.SerialFormat ?? "#";
        }

        /// <summary>
        /// Index + 1 matches the BARCODE2D_TYPE_* constants only while the item order in Load is
        /// kept. Hidden data is editable only for SQRC, and ECC only for QR, MicroQR and SQRC.
        /// </summary>
        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int type = comboBoxType.SelectedIndex + 1;
            textBoxHidden.Enabled = (type == DefineData.BARCODE2D_TYPE_SQRC);
            comboBoxEcc.Enabled = (type == DefineData.BARCODE2D_TYPE_QRCODE || type == DefineData.BARCODE2D_TYPE_MICRO_QRCODE || type == DefineData.BARCODE2D_TYPE_SQRC);
        }

        /// <summary>
        /// Returns the string value of a top-level key. A missing key, a null value or a body that
        /// does not parse as a JSON object all give "", so callers treat "" as failure.
        /// </summary>
        static string JsonValue(string body, string key)
        {
            try
            {
                return (string)JObject.Parse(body)[key] ?? "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        private async void buttonOK_Click(object sender, EventArgs e)
        {
            int type = comboBoxType.SelectedIndex + 1;
            int angle = comboBoxAngle.SelectedIndex;
            // Item "4" gives cell 4. The struct stores 3, while the SQRC request and BarcodeInfo
            // both receive 4.
            int cell = comboBoxCellSize.SelectedIndex + 1;
            int symbol = DialogCommon.ToInt(textBoxSymbolSize);
            int ecc = comboBoxEcc.SelectedIndex + 1;
            string text = textBoxData.Text;
            string hidden = "";
            byte[] png = new byte[0];
            Bitmap bmp = null;
            // 画面と同じ描き方で大きさを決める
            StructData.SOP_OBJECT_BARCODE_2D_SQRC d = data;
            d.BarcodeType = type;
            d.CellSize = cell - 1;
            d.SymbolSize = symbol;
            d.EccLevel = ecc;

            // May rewrite text using the serial controls; on failure nothing is stored and the
            // dialog stays as it is.
            if (!Barcode1dForm.SerialSet(this, ref text, data.SerialNumberType, data.ObjectIncDec, data.PrintObject))
            {
                DialogCommon.ShowError("シリアル番号の書式が正しくありません。", "The serial number format is invalid.");
                return;
            }
            d.BarcodeData = text;
            if (type == DefineData.BARCODE2D_TYPE_SQRC)
            {
                hidden = textBoxHidden.Text;
                // 応答待ちの間は操作させない
                this.Enabled = false;
                try
                {
                    string jwt = JsonValue(await SqrcData.GetJWT(), "token");
                    // An empty token means the reply was missing, not JSON, or had no "token" key.
                    if (jwt == "")
                    {
                        DialogCommon.ShowError("SQRCサーバーに接続できません。", "The SQRC server cannot be reached.");
                        return;
                    }
                    if (JsonValue(await SqrcData.GetLicense(), "license") != "OK")
                    {
                        DialogCommon.ShowError("SQRCのライセンスがありません。", "There is no SQRC licence.");
                        return;
                    }
                    png = await SqrcData.GetSqrc(text, hidden, jwt, symbol, cell, ecc);
                    // Accepts only a body longer than 8 bytes that starts with the PNG signature;
                    // anything else leaves bmp null and leads to the error below.
                    if (png != null && png.Length > 8 && png[0] == 0x89 && png[1] == 0x50 && png[2] == 0x4E && png[3] == 0x47)
                    {
                        d.PngData = png;
                        bmp = ViewData.Barcode2dBitmap(d);
                    }
                }
                catch (Exception)
                {
                    // Any exception from the requests or the rendering also ends in the "could not
                    // be made" error.
                    bmp = null;
                }
                finally
                {
                    this.Enabled = true;
                }
                if (bmp == null)
                {
                    DialogCommon.ShowError("SQRCを作成できませんでした。", "The SQRC could not be made.");
                    return;
                }
            }
            else
            {
                // A null bitmap means the local renderer rejected this data or these settings for
                // the chosen type.
                bmp = ViewData.Barcode2dBitmap(d);
                if (bmp == null)
                {
                    DialogCommon.ShowError("この種類・設定では使えないデータです。", "The data or settings cannot be used for this barcode type.");
                    return;
                }
            }
            // The footprint is the rendered size adjusted by AngleSize for the angle. The bitmap
            // is disposed at once because only its size is needed.
            Rectangle rect = new Rectangle(new Point(DialogCommon.ToInt(textBoxX), DialogCommon.ToInt(textBoxY)), DialogCommon.AngleSize(bmp.Size, angle));
            bmp.Dispose();
            // If the rectangle fails the check, nothing is written to GlobalData.
            if (!DialogCommon.RectCheck(rect))
            {
                return;
            }
            GlobalData.BarcodeInfo.compo_name = name;
            GlobalData.BarcodeInfo.compo_angle = angle;
            GlobalData.BarcodeInfo.barcode_type = type;
            GlobalData.BarcodeInfo.barcode_data = text;
            GlobalData.BarcodeInfo.hidden_barcode_data = hidden;
            // For types other than SQRC this stays the empty array created above.
            GlobalData.BarcodeInfo.sqrc_png = png;
            GlobalData.BarcodeInfo.cell_size = cell;
            GlobalData.BarcodeInfo.symbol_size = symbol;
            // The one text box serves as symbol size and, for PDF types, column count, so both
            // fields get the same value.
            GlobalData.BarcodeInfo.columns_num = symbol;
            GlobalData.BarcodeInfo.ecc_level = ecc;
            GlobalData.MouseUI.rect = rect;
            // Store runs only after every value above is set, and under the name read at load
            // time.
            DialogCommon.Store(this, StructData.SOP_COMPONENT_TYPE.BARCODE_2D_SQRC, name);
        }
    }
}
