/*
 * Declares the data shapes for the layout designer as types nested in the partial class
 * StructData. There are two families. The SOP_ records use sequential, byte-packed layout and
 * spell out a header and each object kind: text, printer text, fill, line, rectangle, image, 1D
 * and 2D barcodes, SQRC and macro. The underscore-prefixed working structs carry the same settings
 * in editor form, with snake_case names and no size fields. The types hold only fields, plus
 * constructors that fill a six-slot parameter array for the macro lists, so matching names tie
 * each record to its working struct. StorageObjectItem pairs a type number and name with untyped
 * header and variable parts.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LayoutDesigner2 {
    public partial class StructData
    {
        /// <summary>
        /// Every field is a byte, UInt16 or UInt32, so the marshaled size is fixed at 100 bytes:
        /// four UInt32 make 16, then two bytes, a UInt16, two bytes and a UInt16 make 8, then
        /// nineteen UInt32 make 76. Because this is a class, assigning it copies only the
        /// reference, so two variables can edit one header.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public class SOP_HEADER
        {
            public UInt32 HeaderSize;
            public UInt32 MagicNumber;
            public UInt32 MajorVersion;
            public UInt32 MinorVersion;
            /// <summary>
            /// These six small fields fill offsets 16 to 23 exactly, so Grid starts at offset 24
            /// and Pack = 1 moves no offset in this record.
            /// </summary>
            public byte BeforeImagePrint;
            public byte AfterImagePrint;
            public UInt16 Printer;
            public byte BeforeDensity;
            public byte AfterDensity;
            public UInt16 Zoom;
            public UInt32 Grid;
            public UInt32 GridUnit;
            public UInt32 GridAlign;
            public UInt32 PageWidth;
            public UInt32 PageHeight;
            public UInt32 MarginTop;
            public UInt32 MarginBottom;
            public UInt32 MarginLeft;
            public UInt32 MarginRight;
            /// <summary>
            /// ObjectNum sits beside nine per-kind counts, TextNum through MacroNum, and nothing in
            /// the type keeps them consistent with one another.
            /// </summary>
            public UInt32 ObjectNum;
            public UInt32 TextNum;
            public UInt32 PTextNum;
            public UInt32 RectNum;
            public UInt32 FillNum;
            public UInt32 LineNum;
            public UInt32 ImageNum;
            public UInt32 Bar1Num;
            public UInt32 Bar2Num;
            public UInt32 MacroNum;
        };

        /// <summary>
        /// This is the common prefix for every drawable object. Unlike SOP_HEADER it holds a
        /// string, so it is not a fixed-size blittable record. ObjectNameSize is a separate Int32
        /// placed just ahead of the name, and nothing here keeps the two in step.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public class SOP_OBJECT_HEADER
        {
            public UInt32 ObjectType;
            public Int32 ObjectNameSize;
            public string ObjectName;
            public UInt32 OperationType;
            public UInt32 ObjectWidth;
            public UInt32 ObjectHeight;
            /// <summary>
            /// Both the start/end corner pairs and ObjectWidth/ObjectHeight are stored, and the
            /// type derives neither from the other.
            /// </summary>
            public UInt32 ObjectStartX;
            public UInt32 ObjectStartY;
            public UInt32 ObjectEndX;
            public UInt32 ObjectEndY;
            public UInt32 ObjectAngle;
        };

        /// <summary>
        /// Holds a command id and its text, again with the Int32 size stored ahead of the string
        /// rather than computed from it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DocMacro
        {
            public UInt32 CommandId;
            public Int32 CommandSize;
            public string Command;
        };

        /// <summary>
        /// Working entry for a macro command: title, command and code strings, a num value and six
        /// integer parameters.
        /// </summary>
        public struct _DocMacroList
        {
            public string title;
            public string command;
            public string code;
            public int num;
            /// <summary>
            /// Because this struct holds an array reference, copying an entry copies only that
            /// reference, so writing parameter[i] through a copy also changes the original.
            /// </summary>
            public int[] parameter;
            public bool enabled;
            /// <summary>
            /// Always allocates a new six-element parameter array, so entries built here never
            /// share storage. default(_DocMacroList) skips this constructor and leaves parameter
            /// null.
            /// </summary>
            public _DocMacroList(String _title, String _command, String _code,
                                 int _num, int p0, int p1, int p2, int p3, int p4, int p5)
            {
                title = _title;
                command = _command;
                code = _code;
                num = _num;
                parameter = new int[6];
                parameter[0] = p0;
                parameter[1] = p1;
                parameter[2] = p2;
                parameter[3] = p3;
                parameter[4] = p4;
                parameter[5] = p5;
                // Entries start disabled whatever arguments are passed.
                enabled = false;
            }
        };

        /// <summary>
        /// Same six-parameter shape as _DocMacroList, but it has src and num instead of the three
        /// strings and no enabled flag.
        /// </summary>
        public struct _DocMacroDestList
        {
            public int src;
            public int num;
            public int[] parameter;
            /// <summary>
            /// Like the _DocMacroList constructor, this always creates a fresh six-slot array; all
            /// six parameters are required, so unused slots still get explicit values.
            /// </summary>
            public _DocMacroDestList(int _src, int _num,
                                     int p0, int p1, int p2, int p3, int p4, int p5)
            {
                src = _src;
                num = _num;
                parameter = new int[6];
                parameter[0] = p0;
                parameter[1] = p1;
                parameter[2] = p2;
                parameter[3] = p3;
                parameter[4] = p4;
                parameter[5] = p5;
            }
        }

        /// <summary>
        /// Fixed 8-byte record made of two UInt32 with no padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SOP_OBJECT_FILL
        {
            public UInt32 FillColor;
            public UInt32 CornerType;
        };

        /// <summary>
        /// OriginalDataSize is stored next to the byte array, not computed from it. A copy of this
        /// struct shares the same OriginalData array.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SOP_OBJECT_IMAGE
        {
            public Int32 OriginalWidth;
            public Int32 OriginalHeight;
            public Int32 OriginalLineSize;
            public UInt32 Aspect;
            public Int32 OriginalDataSize;
            public byte[] OriginalData;
        };

        /// <summary>
        /// Fixed 8-byte record; its two fields match the first two of SOP_OBJECT_RECTANGLE in name
        /// and order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SOP_OBJECT_LINE
        {
            public UInt32 LineType;
            public UInt32 LineWidth;
        };

        /// <summary>
        /// Fixed 12-byte record: LineType and LineWidth as in SOP_OBJECT_LINE, followed by the
        /// CornerType that SOP_OBJECT_FILL also carries.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SOP_OBJECT_RECTANGLE
        {
            public UInt32 LineType;
            public UInt32 LineWidth;
            public UInt32 CornerType;
        };

        /// <summary>
        /// StartCommand and EndCommand are typed object, and each follows its own UInt32 number
        /// field. Reading one back needs a cast to the stored type, and a wrong cast throws
        /// InvalidCastException.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SOP_OBJECT_MACRO
        {
            public UInt32 CommandType;
            public UInt32 StartCommandNumber;
            public object StartCommand;
            public UInt32 EndCommandNumber;
            public object EndCommand;
        };

        /// <summary>
        /// Extends the _DocMacroList shape with str and quant but drops enabled, so this entry has
        /// no enable state of its own.
        /// </summary>
        public struct _StdDocMacroList
        {
            public string title;
            public string command;
            public string code;
            public int num;
            public int[] parameter;
            public string str;      // DocMacro追加分
            public int quant;       // DocMacro追加分

            // DocMacro追加分
            public _StdDocMacroList(String _title,
                                    String _command,
                                    String _code,
                                    int _num,
                                    int p0, int p1, int p2, int p3, int p4, int p5,
                                    String _str,
                                    int _quant)
            {
                // Sets all seven fields. parameter is a new six-element array on every call, as in
                // the other list constructors.
                title = _title;
                command = _command;
                code = _code;
                num = _num;
                parameter = new int[6];
                parameter[0] = p0;
                parameter[1] = p1;
                parameter[2] = p2;
                parameter[3] = p3;
                parameter[4] = p4;
                parameter[5] = p5;
                // str and quant are stored exactly as given; no check is made on either, so a null
                // str is kept.
                str = _str;
                quant = _quant;
            }
        };

        /// <summary>
        /// Counterpart of _DocMacroDestList, with the same str and quant additions that
        /// _StdDocMacroList makes.
        /// </summary>
        public struct _StdDocMacroDestList
        {
            public int src;
            public int num;
            public int[] parameter;
            public string str;                      // DocMacro追加分
            public int quant;                       // DocMacro追加分

            // DocMacro追加分
            public _StdDocMacroDestList(int _src, int _num,
                                     int p0, int p1, int p2, int p3, int p4, int p5,
                                     String _str,
                                     int _quant)
            {
                // Sets every field. The parameter array is allocated here, so
                // default(_StdDocMacroDestList) has a null parameter.
                src = _src;
                num = _num;
                parameter = new int[6];
                parameter[0] = p0;
                parameter[1] = p1;
                parameter[2] = p2;
                parameter[3] = p3;
                parameter[4] = p4;
                parameter[5] = p5;
                str = _str;
                quant = _quant;
            }
        }

        /// <summary>
        /// Screen-font text record. The text and the font name each carry an Int32 size placed just
        /// ahead of the string, followed by the font settings.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SOP_OBJECT_TEXT
        {
            public Int32 TextSize;
            public string Text;
            public Int32 FontNameSize;
            public string FontName;
            public UInt32 FontSize;
            /// <summary>
            /// Italic, underline, strikeout and bold are each a full UInt32 rather than bits packed
            /// into one field.
            /// </summary>
            public UInt32 FontItalic;
            public UInt32 FontUnderline;
            public UInt32 FontStrikeout;
            public UInt32 FontBold;
            public UInt32 CharSet;
            public UInt32 Align;
            public UInt32 AutoSize;
            /// <summary>
            /// The date, clock and serial fields here repeat in the same order in
            /// SOP_OBJECT_TEXT_PRINTER, and the serial fields in the barcode structs; keeping that
            /// order aligned matters for any code that treats them alike.
            /// </summary>
            public UInt32 DateTime;            // DateTime初期化:日時(非表示/表示)
            public UInt32 DateTimeSelect;      // DateTime初期化:日時(年月日/日月年/月日年)
            public UInt32 DateTimeType;        // DateTime初期化:日時(/:-)
            public UInt32 DateTimeOffset1;     // DateTime初期化:日時(オフセット1)
            public UInt32 DateTimeOffset2;     // DateTime初期化:日時(オフセット2)
            public UInt32 PrinterClock;        // PrinterClock初期化:APPCLOCK(非表示/表示)
            public UInt32 PrinterClockType;    // PrinterClock初期化:APPCLOCK(未使用)
            public UInt32 SerialNumber;        // シリアルNo(非表示/表示)
            public UInt32 SerialNumberType;    // タイプ(PRESET/インクリメント/デクリメント)
            public UInt32 SerialIncDec;        // インクリメント/デクリメント
            public UInt32 ObjectIncDec;        // 非表示でオブジェクトで連動
            public UInt32 SerialCounter;       // カウンタ
            public Int32 SerialFormatSize;     // カスタムフォーマット
            public string SerialFormat;        // カスタムフォーマット
            /// <summary>
            /// CounterInit and CounterMax bound the serial counter; nothing in the type requires
            /// CounterInit to be at most CounterMax.
            /// </summary>
            public UInt32 CounterInit;         // 印字開始値
            public UInt32 CounterMax;          // 印字終了値
            public UInt32 PrintSerial;          // シリアル印字有無
            public UInt32 PrintObject;          // オブジェクト印字有無

        };

        /// <summary>
        /// Editor-side text settings covering both text records. Screen-font fields and
        /// printer_font fields sit side by side, strings are held without size fields, and
        /// compo_angle is a signed int where ObjectAngle is a UInt32.
        /// </summary>
        public struct _TextInfo
        {
            public String compo_name;
            public int compo_angle;
            public String font_name;
            public UInt32 font_point;
            public UInt32 font_italic;
            public UInt32 font_underline;
            public UInt32 font_strikeout;
            public UInt32 font_bold;
            public UInt32 font_charset;
            public String text;
            public UInt32 align;
            public UInt32 auto_size;
            /// <summary>
            /// printer_font_type has no counterpart in SOP_OBJECT_TEXT_PRINTER. Italic comes before
            /// underline here, while that record puts FontUnderline first, so values map across by
            /// name, not by position.
            /// </summary>
            public UInt32 printer_font;
            public UInt32 printer_font_type;
            public UInt32 printer_font_bold;
            public UInt32 printer_font_italic;
            public UInt32 printer_font_underline;
            public UInt32 printer_font_height_zoom;
            public UInt32 printer_font_width_zoom;
            public UInt32 date_time;            // DateTime初期化:日時(非表示/表示)
            public UInt32 date_time_select;     // DateTime初期化:日時(年月日/日月年/月日年)
            public UInt32 date_time_type;       // DateTime初期化:日時(/:-)
            public UInt32 date_time_offset1;    // DateTime初期化:日時(オフセット1)
            public UInt32 date_time_offset2;    // DateTime初期化:日時(オフセット2)
            public UInt32 printer_clock;        // PrinterClock初期化:APPCLOCK(非表示/表示)
            public UInt32 printer_clock_type;   // PrinterClock初期化:APPCLOCK(未使用)
            public UInt32 serial_number;        // シリアルNo(非表示/表示)
            public UInt32 serial_number_type;   // タイプ(PRESET/インクリメント/デクリメント)
            public UInt32 serial_incdec;        // インクリメント/デクリメント
            public UInt32 object_incdec;        // 非表示でオブジェクトで連動
            public UInt32 counter;              // カウンタ
            public String serial_format;        // カスタムフォーマット
            public UInt32 count_init;           // 印字開始値
            public UInt32 count_max;            // 印字終了値
            public UInt32 print_serial;         // シリアル印字有無
            public UInt32 print_object;         // オブジェクト印字有無
        };

        /// <summary>
        /// Printer-font variant of the text record. In place of the font name, size, strikeout,
        /// charset, align and auto-size fields of SOP_OBJECT_TEXT, it has PrinterFont and the
        /// HeightZoom/WidthZoom pair.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SOP_OBJECT_TEXT_PRINTER
        {
            public Int32 TextSize;
            public string Text;
            public UInt32 PrinterFont;
            public UInt32 FontBold;
            public UInt32 FontUnderline;
            public UInt32 FontItalic;
            public UInt32 HeightZoom;
            public UInt32 WidthZoom;
            public UInt32 DateTime;            // DateTime初期化:日時(非表示/表示)
            public UInt32 DateTimeSelect;      // DateTime初期化:日時(年月日/日月年/月日年)
            public UInt32 DateTimeType;        // DateTime初期化:日時(/:-)
            public UInt32 DateTimeOffset1;     // DateTime初期化:日時(オフセット1)
            public UInt32 DateTimeOffset2;     // DateTime初期化:日時(オフセット2)
            public UInt32 PrinterClock;        // PrinterClock初期化:APPCLOCK(非表示/表示)
            public UInt32 PrinterClockType;    // PrinterClock初期化:APPCLOCK(未使用)
            public UInt32 SerialNumber;        // シリアルNo(非表示/表示)
            public UInt32 SerialNumberType;    // タイプ(PRESET/インクリメント/デクリメント)
            public UInt32 SerialIncDec;        // インクリメント/デクリメント
            public UInt32 ObjectIncDec;        // 非表示でオブジェクトで連動
            public UInt32 SerialCounter;       // カウンタ
            public Int32 SerialFormatSize;     // カスタムフォーマット
            public string SerialFormat;        // カスタムフォーマット
            public UInt32 CounterInit;         // 印字開始値
            public UInt32 CounterMax;          // 印字終了値
            public UInt32 PrintSerial;          // シリアル印字有無
            public UInt32 PrintObject;          // オブジェクト印字有無

        };

        /// <summary>
        /// Mouse and drawing state for the layout view: four PictureBox controls, each paired with
        /// a Graphics, plus drag flags, points and a rectangle.
        /// </summary>
        public struct _MouseUI
        {
            public PictureBox back_picture;     // 背景
            public PictureBox layout_picture;   // レイアウトエリア
            public PictureBox rule_x_picture;   // X軸定規
            public PictureBox rule_y_picture;   // Y軸定規
            /// <summary>
            /// A copy of _MouseUI shares these control and Graphics references but gets its own
            /// copies of the flags, points and rect below. Setting start, end or rect on a copy
            /// leaves the original unchanged.
            /// </summary>
            public Graphics back_image;    // 背景
            public Graphics layout_image;  // レイアウトエリア
            public Graphics rule_x;        // X軸定規
            public Graphics rule_y;        // Y軸定規
            public int rule_x_scroll;
            public int rule_y_scroll;
            public bool start;
            public Point start_point;
            public Point line_start;
            public bool end;
            public Point end_point;
            public Rectangle rect;
            public int move_chg;
            public Point move_chg_point;
            public String move_chg_select;
            public int move_chg_type;
            public bool select;
            public Point cross;
            public int angle;
        };

        /// <summary>
        /// 1D barcode record. The three fields after BarcodeType (HriLocate, HriSize, BarWidth)
        /// differ from SOP_OBJECT_BARCODE_2D, and everything from BarcodeDataSize onward has the
        /// same layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SOP_OBJECT_BARCODE_1D
        {
            public Int32 BarcodeType;
            public Int32 HriLocate;
            public Int32 HriSize;
            public Int32 BarWidth;
            public Int32 BarcodeDataSize;
            public string BarcodeData;
            public UInt32 SerialNumber;        // シリアルNo(非表示/表示)
            public UInt32 SerialNumberType;    // タイプ(PRESET/インクリメント/デクリメント)
            public UInt32 SerialIncDec;        // インクリメント/デクリメント
            public UInt32 ObjectIncDec;        // 非表示でオブジェクトで連動
            public UInt32 SerialCounter;       // カウンタ
            public Int32 SerialFormatSize;     // カスタムフォーマット
            public string SerialFormat;        // カスタムフォーマット
            public UInt32 CounterInit;         // 印字開始値
            public UInt32 CounterMax;          // 印字終了値
            public UInt32 PrintSerial;          // シリアル印字有無
            public UInt32 PrintObject;          // オブジェクト印字有無
        };

        /// <summary>
        /// 2D barcode record. CellSize, SymbolSize and EccLevel take the positions that the HRI and
        /// bar-width fields hold in the 1D record, and they are signed Int32 like the other barcode
        /// settings.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SOP_OBJECT_BARCODE_2D
        {
            public Int32 BarcodeType;
            public Int32 CellSize;
            public Int32 SymbolSize;
            public Int32 EccLevel;
            public Int32 BarcodeDataSize;
            public string BarcodeData;
            public UInt32 SerialNumber;        // シリアルNo(非表示/表示)
            public UInt32 SerialNumberType;    // タイプ(PRESET/インクリメント/デクリメント)
            public UInt32 SerialIncDec;        // インクリメント/デクリメント
            public UInt32 ObjectIncDec;        // 非表示でオブジェクトで連動
            public UInt32 SerialCounter;       // カウンタ
            public Int32 SerialFormatSize;     // カスタムフォーマット
            public string SerialFormat;        // カスタムフォーマット
            public UInt32 CounterInit;         // 印字開始値
            public UInt32 CounterMax;          // 印字終了値
            public UInt32 PrintSerial;          // シリアル印字有無
            public UInt32 PrintObject;          // オブジェクト印字有無
        };

        // SQRC専用
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SOP_OBJECT_BARCODE_2D_SQRC
        {
            /// <summary>
            /// Follows SOP_OBJECT_BARCODE_2D up to BarcodeData, then inserts the hidden-data and
            /// PNG size/data pairs. Every serial field after that sits at a different position than
            /// in the plain 2D record.
            /// </summary>
            public Int32 BarcodeType;
            public Int32 CellSize;
            public Int32 SymbolSize;
            public Int32 EccLevel;
            public Int32 BarcodeDataSize;
            public string BarcodeData;
            public Int32 HiddenBarcodeDataSize;
            public string HiddenBarcodeData;
            public Int32 PngDataSize;
            public byte[] PngData;
            public UInt32 SerialNumber;        // シリアルNo(非表示/表示)
            public UInt32 SerialNumberType;    // タイプ(PRESET/インクリメント/デクリメント)
            public UInt32 SerialIncDec;        // インクリメント/デクリメント
            public UInt32 ObjectIncDec;        // 非表示でオブジェクトで連動
            public UInt32 SerialCounter;       // カウンタ
            public Int32 SerialFormatSize;     // カスタムフォーマット
            public string SerialFormat;        // カスタムフォーマット
            public UInt32 CounterInit;         // 印字開始値
            public UInt32 CounterMax;          // 印字終了値
            public UInt32 PrintSerial;          // シリアル印字有無
            public UInt32 PrintObject;          // オブジェクト印字有無
        };

        // SQRC専用
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SOP_OBJECT_SQRC_DATA
        {
            /// <summary>
            /// Holds just the three size-and-data pairs that SOP_OBJECT_BARCODE_2D_SQRC also
            /// carries, in the same order.
            /// </summary>
            public Int32 SqrcBarcodeDataSize;       // データ全体のサイズ
            public string SqrcBarcodeData;          // 暗号化されていないデータ
            public Int32 SqrcHiddenBarcodeDataSize;       // データ全体のサイズ
            public string SqrcHiddenBarcodeData;    // 暗号化されたデータ
            public Int32 PngDataSize;               // PNGバーコードデータ部の長さ(バイト数)
            public byte[] PngData;                  // PNGバーコードデータ部
        };

        /// <summary>
        /// Pairs an object name with a UInt32 number; nothing here enforces unique names.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DataLinkTable
        {
            public string ObjectName;
            public UInt32 ObjectDataNo;
        }

        /// <summary>
        /// Editor-side settings for every barcode kind at once. The 1D fields (hri_locate,
        /// hri_size, bar_width), the 2D fields (cell_size, symbol_size, ecc_level) and the SQRC
        /// fields coexist, so which ones apply depends on barcode_type.
        /// </summary>
        public struct _BarcodeInfo
        {
            public String compo_name;
            public int compo_angle;
            public int barcode_type;
            public int hri_locate;
            public int hri_size;
            public int bar_width;
            public int cell_size;
            public int symbol_size;
            public int ecc_level;
            /// <summary>
            /// columns_num has no counterpart in any SOP_ barcode record.
            /// </summary>
            public int columns_num;
            public String barcode_data;
            public String hidden_barcode_data;
            /// <summary>
            /// sqrc_png is an array reference, so copies of this struct share the same PNG bytes.
            /// </summary>
            public byte[] sqrc_png;
            public UInt32 serial_number;        // シリアルNo(非表示/表示)
            public UInt32 serial_number_type;    // タイプ(PRESET/インクリメント/デクリメント)
            public UInt32 serial_incdec;        // インクリメント/デクリメント
            public UInt32 object_incdec;        // 非表示でオブジェクトで連動
            public UInt32 counter;              // カウンタ
            public String serial_format;        // カスタムフォーマット
            public UInt32 count_init;           // 印字開始値
            public UInt32 count_max;            // 印字終了値
            public UInt32 print_serial;          // シリアル印字有無
            public UInt32 print_object;          // オブジェクト印字有無
        };

        /// <summary>
        /// original_total_size plays the part of OriginalDataSize in SOP_OBJECT_IMAGE. aspect moves
        /// from the middle of that record to the end here.
        /// </summary>
        public struct _ImageInfo
        {
            public String compo_name;
            public int compo_angle;
            public int original_width;
            public int original_height;
            public int original_line_size;
            public int original_total_size;
            public byte[] original_data;
            public UInt32 aspect;
        };

        /// <summary>
        /// line_fix has no counterpart in SOP_OBJECT_LINE; the other two values map by name.
        /// </summary>
        public struct _LineInfo
        {
            public String compo_name;
            public int compo_angle;
            public UInt32 line_type;
            public UInt32 line_width;
            public UInt32 line_fix;
        };

        /// <summary>
        /// Mirrors SOP_OBJECT_RECTANGLE field for field, with the component name and a signed angle
        /// added in front.
        /// </summary>
        public struct _RectInfo
        {
            public String compo_name;
            public int compo_angle;
            public UInt32 line_type;
            public UInt32 line_width;
            public UInt32 corner_type;
        };

        /// <summary>
        /// color corresponds to FillColor in SOP_OBJECT_FILL; the component name and angle are
        /// added in front.
        /// </summary>
        public struct _FillInfo
        {
            public String compo_name;
            public int compo_angle;
            public UInt32 color;
            public UInt32 corner_type;
        };

        /// <summary>
        /// In-memory header. MajorVersion and MinorVersion correspond to the same fields in
        /// SOP_HEADER; Grid fields are absent here and live in _ConfigInfo.
        /// </summary>
        public struct _HeaderInfo
        {
            /// <summary>
            /// The field order differs from SOP_HEADER, with page size and margins coming before
            /// the print bytes. A byte-for-byte copy between the two would therefore misplace
            /// fields, so values map across by name.
            /// </summary>
            public UInt32 HeaderSize;
            public UInt32 MagicNumber;
            public UInt32 MajorVersion;
            public UInt32 MinorVersion;
            public UInt32 PageWidth;
            public UInt32 PageHeight;
            public UInt32 MarginTop;
            public UInt32 MarginBottom;
            public UInt32 MarginLeft;
            public UInt32 MarginRight;
            /// <summary>
            /// OperationDataNumber and ObjectDataNumber have no counterpart in SOP_HEADER.
            /// </summary>
            public UInt32 OperationDataNumber;
            public UInt32 ObjectDataNumber;
            public byte BeforeImagePrint;
            public byte AfterImagePrint;
            public UInt16 Printer;
            public byte BeforeDensity;
            public byte AfterDensity;
            public UInt16 Zoom;
            public UInt32 ObjectNum;
            public UInt32 TextNum;
            public UInt32 PTextNum;
            public UInt32 RectNum;
            public UInt32 FillNum;
            public UInt32 LineNum;
            public UInt32 ImageNum;
            public UInt32 Bar1Num;
            public UInt32 Bar2Num;
            public UInt32 MacroNum;
        };

        /// <summary>
        /// grid is a signed int where SOP_HEADER.Grid is a UInt32; grid_view and magnet have no
        /// header field.
        /// </summary>
        public struct _ConfigInfo
        {
            public int grid;
            public bool grid_view;
            public bool magnet;
        };

        /// <summary>
        /// Editor session state: file name and saved flag, one string per object kind, print
        /// options, drawing surfaces, scroll and zoom positions, and SQRC connection settings.
        /// </summary>
        public struct _EditInfo
        {
            public string file_name;
            public string arg;
            public bool saved_flg;
            public string select_item;
            /// <summary>
            /// copy_item is typed object, so reading it back needs a cast to whatever type was
            /// stored.
            /// </summary>
            public object copy_item;
            public string line;
            public string rect;
            public string fill;
            public string image;
            public string barcode1;
            public string barcode2;
            public string text;
            public string ptext;
            public string doc_macro;
            /// <summary>
            /// These four options are ints rather than bools, so they can hold more than two
            /// states.
            /// </summary>
            public int image_print;     // 印刷前ｲﾒｰｼﾞﾌﾟﾘﾝﾄ可否
            public int auto_save;       // 自動保存
            public int compress_print;  // ﾌﾟﾘﾝﾀ圧縮
            public int page_mode;       // ページ設定
            /// <summary>
            /// Each Bitmap is paired with a Graphics. A copy of _EditInfo shares these objects but
            /// gets its own copies of plain values such as saved_flg.
            /// </summary>
            public Bitmap edit_bitmap;
            public Graphics edit_image;
            public Bitmap print_bitmap;
            public Graphics print_image;
            public Point screen;
            public Point zoom_screen;
            public Point offset;
            public bool multi_operation_mode;
            public int multi_unique_no;

            // 編集情報追加分
            public bool AspectFlag;             // 物理ー論理の拡大縮小を1:1にするフラグ
            /// <summary>
            /// ZoomWidth and ZoomHeight are independent doubles; nothing in the struct forces them
            /// equal.
            /// </summary>
            public double ZoomWidth;            // 拡大縮小(幅)
            public double ZoomHeight;           // 拡大縮小(高さ)
            public String SQRC_JWT_URL;         // JWT URL
            public String SQRC_LICENSE_URL;     // ライセンスURL
            public String SQRC_SERVER;          // サーバー
            public String SQRC_JWT_KEY;         // JWT KEY
            public String SQRC_LICENSE_KEY;     // ライセンスKEY
            public String SQRC_ENCRYPT_KEY;     // 暗号化KEY
        };

        /// <summary>
        /// command_start_size and command_end_size are stored apart from the ArrayList counts, and
        /// nothing here updates them when items are added or removed. The list elements are untyped
        /// objects.
        /// </summary>
        public struct _CommandInfo
        {
            public String compo_name;
            public int command_start_size;
            public ArrayList command_start;
            public int command_end_size;
            public ArrayList command_end;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public partial struct StorageObjectItem
        {
            /// <summary>
            /// header_data and variable_data are typed object, so a struct stored in them is boxed.
            /// Reading it back needs a cast to exactly the stored type, and any other cast throws
            /// InvalidCastException.
            /// </summary>
            public UInt32 type;
            public string name;
            public object header_data;
            public object variable_data;
        }

    }
}
