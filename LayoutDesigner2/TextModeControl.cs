/*
 * Lets the user turn a text object into plain text, a date, a time, a printer clock reading or a
 * serial number, editing the matching fields of a StructData._TextInfo. ShowInfo must be called
 * first: it binds the form's own text box, fills every input from the info and then selects the
 * mode, which runs comboBoxMode_SelectedIndexChanged to rebuild the format list, enable the fields
 * for that mode and call Preview. Preview writes the computed string into the form's text box on
 * every input change, and GetInfo later writes all inputs back into the info. The loading flag
 * silences Preview while controls are filled by code.
 */
using System;
using System.Windows.Forms;

namespace LayoutDesigner2
{
    /// <summary>
    /// TextForm と PTextForm 共通: 日付、時刻、ﾌﾟﾘﾝﾀ時計、ｼﾘｱﾙ番号の設定
    /// (EditData2.DateString/TimeString/RtcString、SerialNumber.SerialString)
    /// </summary>
    public partial class TextModeControl : UserControl
    {
        //種類(comboBoxMode の順)
        public const int MODE_TEXT = 0;
        /// <summary>
        /// These values are comboBoxMode indices and also index format_select.
        /// </summary>
        public const int MODE_DATE = 1;
        public const int MODE_TIME = 2;
        public const int MODE_CLOCK = 3;
        public const int MODE_SERIAL = 4;

        //書式の表示名(DateType、TimeType、RtcType の値の順)
        static readonly string[] DateNames = {
            "yyyy/MM/dd", "yy/MM/dd", "yyyy-MM-dd", "yy-MM-dd", "yyyy,MM,dd", "yy,MM,dd", "yyyy.MM.dd", "yy.MM.dd",
            "yyyy年MM月dd日", "yy年MM月dd日", "yyyy年MM月dd日 曜日", "yy年MM月dd日 曜日", "元号yy年MM月dd日", "Ryy年MM月dd日",
            "Ryy/MM/dd", "Ryy-MM-dd", "Ryy,MM,dd", "Ryy.MM.dd", "yyMMdd", "yyyyMMdd", "ddd", "yy", "yyyy", "MM", "dd" };
        /// <summary>
        /// Indexed by the time format value; outside Japanese the list shown is
        /// GlobalData.TimeStyleConv, whose entries are indices into this array.
        /// </summary>
        static readonly string[] TimeNames = {
            "hh:mm AM/PM", "hh:mm", "hh:m:s", "hh:mm:ss", "hh:mm:ss AM/PM", "HH:mm AM/PM", "HH:mm", "HH:mm:s", "HH:mm:ss", "HH:mm:ss AM/PM",
            "hh時mm分", "HH時mm分", "hh時mm分ss秒", "HH時mm分ss秒", "午前/午後 hh時mm分", "午前/午後 HH時mm分", "AM/PM",
            "hh時00分", "HH時00分", "hh:00", "HH:00" };
        static readonly string[] RtcNames = {
            "yyyy/MM/dd hh:mm:ss", "yyyy/MM/dd hh:mm", "yy/MM/dd hh:mm:ss", "yy/MM/dd hh:mm",
            "MM/dd hh:mm:ss", "MM/dd hh:mm", "hh:mm:ss", "hh:mm", "yyyy-MM-dd" };

        //comboBoxFormat の各項目の書式の値
        private int[] format_values = new int[0];
        /// <summary>
        /// Last chosen format value per mode, so switching modes and back restores it; only the
        /// date, time and clock slots are used.
        /// </summary>
        private int[] format_select = new int[5];
        /// <summary>
        /// True while controls are filled by code, so Preview ignores the change events this
        /// raises.
        /// </summary>
        private bool loading = false;
        /// <summary>
        /// Text typed in text mode, kept so it can be put back after trying another mode.
        /// </summary>
        private string typed_text = "";
        /// <summary>
        /// The owning form's text box; it shows the computed result and is read-only outside text
        /// mode.
        /// </summary>
        private TextBox text_box;

        public TextModeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ｵﾌﾞｼﾞｪｸﾄの値を表示する。text_box はﾌｫｰﾑの文字列欄(日付等では結果を表示して編集不可)
        /// </summary>
        public void ShowInfo(StructData._TextInfo info, TextBox text)
        {
            text_box = text;
            typed_text = text.Text;
            // ﾃｷｽﾄ入力中の文字列を覚える(種類をﾃｷｽﾄに戻したときに復元)
            text_box.TextChanged += (s, e) => { if (comboBoxMode.SelectedIndex == MODE_TEXT) typed_text = text_box.Text; };
            // Set before the boxes below are filled so their TextChanged and SelectedIndexChanged
            // events do not reach Preview.
            loading = true;
            groupBoxMode.Text = DialogCommon.Lang("日付/時刻/シリアル番号", "Date/Time/Serial number");
            labelMode.Text = DialogCommon.Lang("種類", "Kind");
            labelFormat.Text = DialogCommon.Lang("書式", "Format");
            labelDateOffset.Text = DialogCommon.Lang("日付加算", "Date offset");
            labelTimeOffset.Text = DialogCommon.Lang("時刻加算", "Time offset");
            labelHour.Text = DialogCommon.Lang("時間", "h");
            labelMinute.Text = DialogCommon.Lang("分", "min");
            labelInit.Text = DialogCommon.Lang("開始値", "Start");
            labelMax.Text = DialogCommon.Lang("終了値", "End");
            labelCounter.Text = DialogCommon.Lang("増減値", "Step");
            labelIncDec.Text = DialogCommon.Lang("方向", "Count");
            labelPrints.Text = DialogCommon.Lang("印字回数", "Prints");
            labelSerialFormat.Text = DialogCommon.Lang("書式", "Format");
            comboBoxMode.Items.AddRange(GlobalData.SelectLang == "ja-JP"
                ? new object[] { "テキスト", "日付", "時刻", "プリンタ時計", "シリアル番号" }
                : new object[] { "Text", "Date", "Time", "Printer clock", "Serial number" });
            comboBoxDateOffsetType.Items.AddRange(GlobalData.SelectLang == "ja-JP"
                ? new object[] { "日", "月", "年" } : new object[] { "Days", "Months", "Years" });
            comboBoxIncDec.Items.AddRange(GlobalData.SelectLang == "ja-JP"
                ? new object[] { "カウントアップ", "カウントダウン" } : new object[] { "Count up", "Count down" });

            // Serial number wins over date/time, which wins over printer clock; if none is set the
            // mode is plain text.
            int mode = MODE_TEXT;
            if (info.serial_number == (uint)StructData.SopHeader.SerialNumberEnableType.ON)
            {
                mode = MODE_SERIAL;
            }
            else if (info.date_time == 1)
            {
                // date_time_select 0 means date, any other value means time.
                mode = (info.date_time_select == 0) ? MODE_DATE : MODE_TIME;
            }
            else if (info.printer_clock != 0)
            {
                mode = MODE_CLOCK;
                format_select[MODE_CLOCK] = (int)info.printer_clock_type;
            }
            if (mode == MODE_DATE || mode == MODE_TIME)
            {
                format_select[mode] = (int)info.date_time_type;
            }

            // date_time_offset1/2 hold hours and minutes for a time, but the offset amount and
            // unit index (day, month, year) for a date.
            if (mode == MODE_TIME)
            {
                textBoxHour.Text = ((int)info.date_time_offset1).ToString();
                textBoxMinute.Text = ((int)info.date_time_offset2).ToString();
                textBoxDateOffset.Text = "0";
                comboBoxDateOffsetType.SelectedIndex = 0;
            }
            else
            {
                textBoxHour.Text = "0";
                textBoxMinute.Text = "0";
                textBoxDateOffset.Text = (mode == MODE_DATE) ? info.date_time_offset1.ToString() : "0";
                // An offset unit beyond Year falls back to index 0, as do all modes other than
                // date.
                comboBoxDateOffsetType.SelectedIndex = (mode == MODE_DATE && info.date_time_offset2 <= (uint)StructData.SopHeader.DateOffsetType.Year) ? (int)info.date_time_offset2 : 0;
            }
            textBoxInit.Text = info.count_init.ToString();
            textBoxMax.Text = info.count_max.ToString();
            textBoxCounter.Text = info.counter.ToString();
            comboBoxIncDec.SelectedIndex = (info.serial_incdec == 0) ? 0 : 1;
            textBoxPrints.Text = info.object_incdec.ToString();
            textBoxSerialFormat.Text = info.serial_format;
            // Cleared before the mode is selected so the change handler can run Preview; the combo
            // starts at -1, so this assignment always raises the event.
            loading = false;
            comboBoxMode.SelectedIndex = mode;
        }

        /// <summary>
        /// 入力を info に書き、info.text を決める(ﾃｷｽﾄは text_box の文字列)。ｴﾗｰならﾒｯｾｰｼﾞを出して false
        /// </summary>
        public bool GetInfo(ref StructData._TextInfo info)
        {
            int mode = comboBoxMode.SelectedIndex;
            string text = MakeText();

            // MakeText returns null only when the serial format throws FormatException.
            if (mode == MODE_SERIAL && text == null)
            {
                DialogCommon.ShowError("シリアル番号の書式が正しくありません。", "The serial number format is invalid.");
                return false;
            }
            // An empty result is refused in every mode, not only plain text.
            if (text == "")
            {
                DialogCommon.ShowError("文字列を入力してください。", "Please enter the text.");
                return false;
            }

            // Read before serial_number is overwritten below.
            bool serial_was_on = (info.serial_number == (uint)StructData.SopHeader.SerialNumberEnableType.ON);
            uint count_init = (uint)DialogCommon.ToInt(textBoxInit);

            // All three flags are set on every call, so choosing one mode clears the others.
            info.date_time = (mode == MODE_DATE || mode == MODE_TIME) ? 1u : 0u;
            info.printer_clock = (mode == MODE_CLOCK) ? 1u : 0u;
            info.serial_number = (mode == MODE_SERIAL) ? (uint)StructData.SopHeader.SerialNumberEnableType.ON : (uint)StructData.SopHeader.SerialNumberEnableType.OFF;
            if (mode == MODE_DATE)
            {
                info.date_time_select = 0;
                info.date_time_type = (uint)FormatValue();
                info.date_time_offset1 = (uint)DialogCommon.ToInt(textBoxDateOffset);
                info.date_time_offset2 = (uint)comboBoxDateOffsetType.SelectedIndex;
            }
            else if (mode == MODE_TIME)
            {
                info.date_time_select = 1;
                info.date_time_type = (uint)FormatValue();
                info.date_time_offset1 = (uint)DialogCommon.ToInt(textBoxHour);
                info.date_time_offset2 = (uint)DialogCommon.ToInt(textBoxMinute);
            }
            else if (mode == MODE_CLOCK)
            {
                info.printer_clock_type = (uint)FormatValue();
            }
            else if (mode == MODE_SERIAL)
            {
                // 開始値が変わった(または新たにｼﾘｱﾙにした)ときは現在値を開始値に戻す(SerialInitCore と同じ)
                if (!serial_was_on || info.count_init != count_init)
                {
                    info.print_serial = count_init;
                    info.print_object = 0;
                }
                // Rebuilt from print_serial, the current count, whereas MakeText previewed from
                // the start value.
                text = SerialNumber.SerialString((Int32)info.print_serial, textBoxSerialFormat.Text);
            }
            // The serial settings are saved whatever the mode, so they survive switching away and
            // back.
            info.count_init = count_init;
            info.count_max = (uint)DialogCommon.ToInt(textBoxMax);
            info.counter = (uint)DialogCommon.ToInt(textBoxCounter);
            info.serial_incdec = (uint)comboBoxIncDec.SelectedIndex;
            info.object_incdec = (uint)DialogCommon.ToInt(textBoxPrints);
            info.serial_format = textBoxSerialFormat.Text;
            info.text = text;
            return true;
        }

        /// <summary>
        /// Turns the combo index into a format value through format_values; with nothing selected
        /// it gives 0.
        /// </summary>
        private int FormatValue()
        {
            int i = comboBoxFormat.SelectedIndex;
            return (i < 0) ? 0 : format_values[i];
        }

        // 現在の入力での文字列(ｼﾘｱﾙ書式が不正なら null)
        private string MakeText()
        {
            // Selected index -1 or MODE_TEXT falls to the default branch and returns the typed
            // text unchanged.
            switch (comboBoxMode.SelectedIndex)
            {
                case MODE_DATE:
                    return EditData2.DateString(FormatValue(), DialogCommon.ToInt(textBoxDateOffset), comboBoxDateOffsetType.SelectedIndex);
                case MODE_TIME:
                    return EditData2.TimeString(FormatValue(), DialogCommon.ToInt(textBoxHour), DialogCommon.ToInt(textBoxMinute));
                case MODE_CLOCK:
                    return EditData2.RtcString(FormatValue());
                case MODE_SERIAL:
                    try
                    {
                        // A FormatException here is caught and turned into null, which GetInfo
                        // reports as an invalid serial format.
                        return SerialNumber.SerialString(DialogCommon.ToInt(textBoxInit), textBoxSerialFormat.Text);
                    }
                    catch (FormatException)
                    {
                        return null;
                    }
                default:
                    return text_box.Text;
            }
        }

        private void comboBoxMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            int mode = comboBoxMode.SelectedIndex;
            int[] values;
            string[] names;

            if (mode == MODE_TIME)
            {
                // Japanese lists every time format; other languages list only those in
                // GlobalData.TimeStyleConv.
                values = (GlobalData.SelectLang == "ja-JP") ? AllValues(TimeNames.Length) : GlobalData.TimeStyleConv;
                names = TimeNames;
            }
            else if (mode == MODE_CLOCK)
            {
                values = AllValues(RtcNames.Length);
                names = RtcNames;
            }
            else
            {
                // 日本語以外は DateStyleConv の書式のみ(FileData の読込み時と同じ)
                values = (GlobalData.SelectLang == "ja-JP") ? AllValues(DateNames.Length) : GlobalData.DateStyleConv;
                // Serial and text modes also fill the date list, but the combo is disabled for
                // them.
                names = DateNames;
            }
            loading = true;
            format_values = values;
            comboBoxFormat.Items.Clear();
            foreach (int v in values)
            {
                // Each value is an index into names, so values must stay within its length.
                comboBoxFormat.Items.Add(names[v]);
            }
            // If the remembered value is not in this list, IndexOf gives -1 and Math.Max picks the
            // first item; e.g. a saved date type missing from DateStyleConv shows as the first
            // listed format.
            comboBoxFormat.SelectedIndex = Math.Max(0, Array.IndexOf(values, format_select[mode]));
            loading = false;

            comboBoxFormat.Enabled = (mode == MODE_DATE || mode == MODE_TIME || mode == MODE_CLOCK);
            textBoxDateOffset.Enabled = comboBoxDateOffsetType.Enabled = (mode == MODE_DATE);
            textBoxHour.Enabled = textBoxMinute.Enabled = (mode == MODE_TIME);
            textBoxInit.Enabled = textBoxMax.Enabled = textBoxCounter.Enabled = comboBoxIncDec.Enabled =
                textBoxPrints.Enabled = textBoxSerialFormat.Enabled = (mode == MODE_SERIAL);
            // Outside text mode the field only displays the computed result.
            text_box.ReadOnly = (mode != MODE_TEXT);
            if (mode == MODE_TEXT)
            {
                // Puts back what was typed before leaving text mode.
                text_box.Text = typed_text;
            }
            // Called after loading is cleared so the new mode's string appears at once.
            Preview();
        }

        private static int[] AllValues(int count)
        {
            // Identity map 0..count-1, used when every format in a name table is offered.
            int[] values = new int[count];
            for (int i = 0; i < count; i++)
            {
                values[i] = i;
            }
            return values;
        }

        // 日付等の結果を文字列欄に表示する
        private void Preview(object sender = null, EventArgs e = null)
        {
            // Skips bulk filling and any call before ShowInfo has bound text_box.
            if (loading || text_box == null)
            {
                return;
            }
            int mode = comboBoxMode.SelectedIndex;
            // Text mode and an unselected combo (-1) leave text_box alone.
            if (mode > MODE_TEXT)
            {
                // Remembers this mode's format so comboBoxMode_SelectedIndexChanged can restore
                // it.
                format_select[mode] = FormatValue();
                // A null result (invalid serial format) shows as an empty field.
                text_box.Text = MakeText() ?? "";
            }
        }

        /// <summary>
        /// 新規の日付、時計、ｼﾘｱﾙの初期値(SerialNumber.SerialStruct と同じ)
        /// </summary>
        public static void SetDefault(ref StructData._TextInfo info)
        {
            // Date, time and clock are all switched off, and every serial field is copied from a
            // SerialStruct built with 0.
            SerialNumber.SerialStruct serial = new SerialNumber.SerialStruct(0);
            info.date_time = 0;
            info.date_time_select = 0;
            info.date_time_type = 0;
            info.date_time_offset1 = 0;
            info.date_time_offset2 = 0;
            info.printer_clock = 0;
            info.printer_clock_type = 0;
            info.serial_number = serial.serial_number;
            info.serial_number_type = serial.serial_number_type;
            info.serial_incdec = serial.serial_incdec;
            info.object_incdec = serial.object_incdec;
            info.counter = serial.counter;
            info.serial_format = serial.serial_format;
            info.count_init = serial.count_init;
            info.count_max = serial.count_max;
            info.print_serial = serial.print_serial;
            info.print_object = serial.print_object;
        }
    }
}
