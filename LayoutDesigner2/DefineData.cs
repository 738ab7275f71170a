/*
 * Holds the program's shared compile-time constants: the application name and default file name in
 * Japanese and English, defaults for the form, paper, grid and fonts, and limits for paper size,
 * grid and object counts. It also holds small integer codes that act as enumerations for object
 * types, barcode kinds, hit tests, edit operations, printers and view modes. Some groups line up
 * with each other, such as object top names with object types, and the INI key names with the
 * on/off settings. Nothing here has state or methods, so there is no call order to keep.
 */
namespace LayoutDesigner2
{
    /// <summary>
    /// Every member is const, so its value is copied into each piece of code that uses it when that
    /// code is compiled.
    /// </summary>
    public static class DefineData
    {
        /// <summary>
        /// User-facing strings come in pairs, a Japanese value and a counterpart with the _ENG
        /// suffix, as do the default file names and font names below.
        /// </summary>
        public const string APPLICATION_NAME = "三栄レイアウトデザイナ２";

        public const string APPLICATION_NAME_ENG = "Velnerix Layout Designer2";

        public const string DEFAULT_FILENAME = "無題.sop";

        public const string DEFAULT_FILENAME_ENG = "NoTitle.sop";

        public const uint MAGIC_NUMBER = 61735854;

        /// <summary>
        /// The version string and the numeric VERSION_MAJOR and VERSION_MINOR pair are separate
        /// constants, and nothing here derives one from the other, so changing one leaves the other
        /// as it was.
        /// </summary>
        public const string VERSION_NUMBER = "1.08.00";

        public const uint VERSION_MAJOR = 1;

        public const uint VERSION_MINOR = 2;

        /// <summary>
        /// The default zoom value and DEFAULT_ZOOM_SELECT are separate constants: one holds the
        /// zoom, the other an index into a selection list, and nothing here links the two.
        /// </summary>
        public const int DEFAULT_ZOOM = 100;

        //デフォルトのズーム選択位置
        public const int DEFAULT_ZOOM_SELECT = 3;

        //デフォルトのフォームサイズ（横）
        public const int DEFAULT_FORM_WIDTH = 682;

        //デフォルトのフォームサイズ（縦）
        public const int DEFAULT_FORM_HEIGHT = 616;

        //デフォルトの作業用ウィンドウサイズ（横）
        public const int DEFAULT_SCREEN_WIDTH = 650;

        //デフォルトの作業用ウィンドウサイズ（縦）
        public const int DEFAULT_SCREEN_HEIGHT = 485;

        //オブジェクトの回転角度
        public const int OBJECT_ANGLE0 = 0;

        /// <summary>
        /// Rotation codes count quarter turns from zero, so a code times 90 gives the degrees in
        /// its name; for example, OBJECT_ANGLE270 is 3, and 3 × 90 = 270.
        /// </summary>
        public const int OBJECT_ANGLE90 = 1;

        public const int OBJECT_ANGLE180 = 2;

        public const int OBJECT_ANGLE270 = 3;

        //デフォルトのプリンタ
        public const int DEFAULT_PRINTER = 2;

        //デフォルトの用紙サイズ（横）
        public const int DEFAULT_PAPER_WIDTH = 72;

        //デフォルトの用紙サイズ（縦）
        public const int DEFAULT_PAPER_HEIGHT = 50;

        //デフォルトの用紙上余白
        public const int DEFAULT_PAPER_UPPER_MARGIN = 0;

        //デフォルトの用紙下余白
        public const int DEFAULT_PAPER_LOWER_MARGIN = 0;

        //デフォルトの用紙左余白
        public const int DEFAULT_PAPER_LEFT_MARGIN = 0;

        //デフォルトの用紙右余白
        public const int DEFAULT_PAPER_RIGHT_MARGIN = 0;
        
        //デフォルトの補助グリッド間隔
        public const int DEFAULT_GRID = 2;

        //デフォルトの補助グリッドを初期表示するか
        public const bool DEFAULT_GRID_VIEW = false;

        //デフォルトの磁石機能を初期表示するか
        public const bool DEFAULT_MAGNET = false;

        //デフォルトの当てはめ時の印字の間に感覚を入れる：上のオブジェクト
        public const int DEFAULT_BEFORE_IMAGE_PRINT = 0;

        //デフォルトの当てはめ時の印字の間に感覚を入れる：下のオブジェクト
        public const int DEFAULT_AFTER_IMAGE_PRINT = 0;

        //デフォルトの当てはめ時の印字の濃度調整：上のオブジェクト
        public const int DEFAULT_BEFORE_DENSITY = 0;

        //デフォルトの当てはめ時の印字の濃度調整：下のオブジェクト
        public const int DEFAULT_AFTER_DENSITY = 0;

        //１Ｄバーコードの種類
        public const int BARCODE1D_TYPE_UPCA = 1;

        /// <summary>
        /// The 1D barcode codes run from 1 to 9 with no zero value.
        /// </summary>
        public const int BARCODE1D_TYPE_UPCE = 2;

        public const int BARCODE1D_TYPE_JAN13 = 3;

        public const int BARCODE1D_TYPE_JAN8 = 4;

        public const int BARCODE1D_TYPE_CODE39 = 5;

        public const int BARCODE1D_TYPE_ITF = 6;

        public const int BARCODE1D_TYPE_CODABAR = 7;

        public const int BARCODE1D_TYPE_CODE128 = 8;

        public const int BARCODE1D_TYPE_CODE93 = 9;

        //２Ｄバーコードの種類
        public const int BARCODE2D_TYPE_QRCODE = 1;
        /// <summary>
        /// The 2D codes also start at 1, so they share values with the 1D codes; for example, 3 is
        /// both JAN13 and PDF417, and a code only has meaning once it is known whether the object
        /// is BAR1 or BAR2.
        /// </summary>
        public const int BARCODE2D_TYPE_MICRO_QRCODE = 2;
        public const int BARCODE2D_TYPE_PDF417 = 3;
        public const int BARCODE2D_TYPE_MICRO_PDF417 = 4;
        public const int BARCODE2D_TYPE_DATA_MATRIX = 5;
        public const int BARCODE2D_TYPE_MAXI_CODE = 6;
        public const int BARCODE2D_TYPE_SQRC = 7;

        //オブジェクトのホットフラグ
        public const int HIT_TYPE_NONE = -1;
        /// <summary>
        /// HIT_TYPE_NONE is -1, below the real hit kinds 0 to 5, so zero is a real result
        /// (RECT_XY), not "no hit".
        /// </summary>
        public const int HIT_TYPE_RECT_XY = 0;
        public const int HIT_TYPE_RECT_Y = 1;
        public const int HIT_TYPE_RECT_X = 2;
        public const int HIT_TYPE_LINE_START = 3;
        public const int HIT_TYPE_LINE_END = 4;
        public const int HIT_TYPE_MOVE = 5;
        /// <summary>
        /// This is a width in the same group, not a hit kind, even though its value 5 is the same
        /// as HIT_TYPE_MOVE.
        /// </summary>
        public const int DEFAULT_LINEHIT_WIDTH = 5;

        //オペレーションの定義
        public const uint OPERATION_SET = 0;
        /// <summary>
        /// Each M-prefixed operation equals its plain counterpart plus 4; for example,
        /// OPERATION_MSET is 0 + 4 = 4 and OPERATION_MDEL is 3 + 4 = 7.
        /// </summary>
        public const uint OPERATION_MOD = 1;
        public const uint OPERATION_MOV = 2;
        public const uint OPERATION_DEL = 3;
        public const uint OPERATION_MSET = 4;
        public const uint OPERATION_MMOD = 5;
        public const uint OPERATION_MMOV = 6;
        public const uint OPERATION_MDEL = 7;

        //オブジェクトのTOP名
        public const string TEXT_TOP_NAME = "TEXT";
        /// <summary>
        /// These names follow the same order as OBJECT_TYPE_TEXT through OBJECT_TYPE_MACRO below;
        /// for example, "BAR1" is the seventh name and OBJECT_TYPE_BAR1 is 7.
        /// </summary>
        public const string PTEXT_TOP_NAME = "PTEXT";
        public const string RECT_TOP_NAME = "RECT";
        public const string FILL_TOP_NAME = "FILL";
        public const string LINE_TOP_NAME = "LINE";
        public const string IMAGE_TOP_NAME = "IMAGE";
        public const string BAR1_TOP_NAME = "BAR1";
        public const string BAR2_TOP_NAME = "BAR2";
        public const string MACRO_TOP_NAME = "MACRO";

        //オブジェクトのタイプ
        public const uint OBJECT_TYPE_NONE = 0;         //デフォルト
        /// <summary>
        /// Type 0 is the default with no object kind, and the nine kinds take the values 1 to 9.
        /// </summary>
        public const uint OBJECT_TYPE_TEXT = 1;         //文字
        public const uint OBJECT_TYPE_PTEXT = 2;        //プリンタ文字
        public const uint OBJECT_TYPE_RECT = 3;         //四角
        public const uint OBJECT_TYPE_FILL = 4;         //塗りつぶし
        public const uint OBJECT_TYPE_LINE = 5;         //線
        public const uint OBJECT_TYPE_IMAGE = 6;        //画像
        public const uint OBJECT_TYPE_BAR1 = 7;         //１Ｄバーコード
        public const uint OBJECT_TYPE_BAR2 = 8;         //２Ｄバーコード
        public const uint OBJECT_TYPE_MACRO = 9;         //マクロ

        //エディット文字のデフォルト
        public const string DEFAULT_FONT_NAME = "ＭＳ ゴシック";
        /// <summary>
        /// Each charset goes with a font name: 128 is the Windows GDI Shift-JIS charset, used with
        /// the Japanese name, and 1 is DEFAULT_CHARSET, used with the English name.
        /// </summary>
        public const string DEFAULT_FONT_NAME_ENG = "MS Gothic";
        public const int DEFAULT_FONT_SIZE = 10;
        public const int DEFAULT_FONT_ITALIC = 0;
        public const int DEFAULT_FONT_BOLD = 0;
        public const int DEFAULT_FONT_STRIKE = 0;
        public const int DEFAULT_FONT_UNDERLINE = 0;
        public const int DEFAULT_FONT_CHARSET = 128;
        public const int DEFAULT_FONT_CHARSET_ENG = 1;

        //プリンタ文字のエディット文字のデフォルト
        public const string EDIT_PRINTER_FONT = "ＭＳ ゴシック";
        public const string EDIT_PRINTER_FONT_ENG = "MS Gothic";
        /// <summary>
        /// FONTA and FONTB are selectors 0 and 1. Each has an edit size and a separate real print
        /// size: A is 12 and 24, B is 10 and 16.
        /// </summary>
        public const int EDIT_PRINTER_FONTA = 0;
        public const int EDIT_PRINTER_FONTB = 1;
        public const int EDIT_PRINTER_FONTA_SIZE = 12;
        public const int EDIT_PRINTER_FONTB_SIZE = 10;
        public const int EDIT_PRINTER_FONTA_REAL_SIZE = 24;         //実際の印字の倍角
        public const int EDIT_PRINTER_FONTB_REAL_SIZE = 16;         //実際の印字の倍角
        public const int EDIT_PRINTER_UNDER_SPACE = 8;              //文字下に空けておくドット数

        //塗りつぶしのカラー
        public const int FILL_COLOR_BLACK = 0;
        /// <summary>
        /// The fill colours are three codes, and REVERSE (2) is a third case, not black or white.
        /// </summary>
        public const int FILL_COLOR_WHITE = 1;
        public const int FILL_COLOR_REVERSE = 2;

        //用紙サイズ指定
        public const int PAPER_WIDTH_MIN = 1;
        /// <summary>
        /// The paper width range is 1 to 104 mm (the SK5 takes at most SK5_WIDTH), and the default
        /// width of 72 mm lies inside it.
        /// </summary>
        public const int PAPER_WIDTH_MAX = 104;

        /// <summary>
        /// All heights share a minimum of 1, but the maximum depends on the printer family. The
        /// default height of 50 fits even the smallest maximum, BL2's 60.
        /// </summary>
        public const int PAPER_HEIGHT_MIN = 1;
        public const int PAPER_HEIGHT_MAX_SM2 = 250;
        public const int PAPER_HEIGHT_MAX_SD3 = 200;
        public const int PAPER_HEIGHT_MAX_SK1 = 250;
        public const int PAPER_HEIGHT_MAX_BL2 = 60;
        public const int PAPER_HEIGHT_MAX_SM3 = 300;
        public const int PAPER_HEIGHT_MAX_SK4 = 350;
        public const int PAPER_HEIGHT_MAX_APP = 1000;

        /// <summary>
        /// The grid range is 1 to 10, which includes DEFAULT_GRID (2).
        /// </summary>
        public const int PAPER_GRID_MIN = 1;
        public const int PAPER_GRID_MAX = 10;

        //プリンタの定義
        public const int PRINTER_SK1_21 = 0;
        /// <summary>
        /// The printer codes run without gaps from 0 to 15, and DEFAULT_PRINTER, which is 2,
        /// selects PRINTER_SK1_41.
        /// </summary>
        public const int PRINTER_SK1_31 = 1;
        public const int PRINTER_SK1_41 = 2;
        public const int PRINTER_SK4_21 = 3;
        public const int PRINTER_SK4_31 = 4;
        public const int PRINTER_BL2_58 = 5;
        public const int PRINTER_SD3_21 = 6;
        public const int PRINTER_SD3_22 = 7;
        public const int PRINTER_SM1_21 = 8;
        public const int PRINTER_BLM_80 = 9;
        public const int PRINTER_SM2_41 = 10;
        public const int PRINTER_SM3_21 = 11;
		public const int PRINTER_SM4_21 = 12;
        public const int PRINTER_SM4_31 = 13;
        public const int PRINTER_SK5_31 = 14;
        public const int PRINTER_SM2_300 = 15;
        //プリンタの解像度
        public const int DPI203 = 0;
        /// <summary>
        /// These are codes 0 and 1 that pick a resolution, not dots-per-inch values.
        /// </summary>
        public const int DPI300 = 1;

        //イメージ印字のオン・オフ
        public const int IMAGE_PRINT_OFF = 0;
        /// <summary>
        /// Here, as with auto-save and compress-print, ON is 1 and OFF is 0.
        /// </summary>
        public const int IMAGE_PRINT_ON = 1;

        //イメージ印字の方式の種類
        public const int IMAGE_CONVERT_SIMPLE = 0;
        /// <summary>
        /// Conversion methods are selector codes 0 to 2.
        /// </summary>
        public const int IMAGE_CONVERT_DITHER = 1;
        public const int IMAGE_CONVERT_ERROR_DIFFUSION_METHOD = 2;

        //自動保存のオン・オフ
        public const int AUTO_SAVE_OFF = 0;
        public const int AUTO_SAVE_ON = 1;

        //［複数行圧縮］印字のオン・オフ
        public const int COMPRESS_PRINT_OFF = 0;
        public const int COMPRESS_PRINT_ON = 1;

        //PAGモード/スクロールモードのオン・オフ
        public const int PAGE_MODE_OFF = 1;
        /// <summary>
        /// In this pair the values are the other way round, with ON as 0 and OFF as 1, so the value
        /// must be compared with these constants and not read as a true/false flag.
        /// </summary>
        public const int PAGE_MODE_ON = 0;

        //チェックリストウィンドウのチェックボックスのマスク
        public const int CHECK_LIST_MOUSE_MASK = 0;       //マウスマスク
        /// <summary>
        /// The check-list indices 0 to 2 are column positions, not bit values, even though the
        /// names say mask.
        /// </summary>
        public const int CHECK_LIST_VIEW_MASK = 1;        //オブジェクトの表示
        public const int CHECK_LIST_OBJECT_SELECT = 2;    //オブジェクトの削除と移動

        //プレビューウィンドウの選択ボタン
        public const int SELECT_VIEW_EDIT = 0;
        /// <summary>
        /// The edit, print and preview buttons are numbered 0 to 2.
        /// </summary>
        public const int SELECT_VIEW_PRINT = 1;
        public const int SELECT_VIEW_PREVIEW = 2;

        //iniキー
        public const string INIFILE_IMP = "image-print";
        /// <summary>
        /// These are key names for INI_FILE_NAME. The first four go with the image-print,
        /// auto-save, compress-print and page-mode settings above, and the rest hold sqrc settings.
        /// </summary>
        public const string INIFILE_ATS = "auto-save";
        public const string INIFILE_CMP = "compress-print";
        public const string INIFILE_PAG = "page-mode";
        public const string INIFILE_QJU = "sqrc-jwt-URL";
        public const string INIFILE_QLU = "sqrc-license-URL";
        public const string INIFILE_QJK = "sqrc-jwt-KEY";
        public const string INIFILE_QLK = "sqrc-license-KEY";
        public const string INIFILE_QSA = "sqrc-server";
        public const string INIFILE_QEK = "sqrc-encrypt";
        
        public const string INI_FILE_NAME = "layout2.ini";

        /// <summary>
        /// This is a bare file name with no directory part, like INI_FILE_NAME.
        /// </summary>
        public const string STANDALONE_MACRO_NAME = "standalone_macro.dat";

        //標準モードで使用できるオブジェクトの最大数
        public const int STANDARD_MODE_MAX_REGIST = 256;

        //マクロオブジェクトで使用できるオブジェクトの最大登録数
        public const int MACRO_MAX_REGIST = 100;

        //ＳＫ５専用
        public const int SK5_WIDTH = 80;

        /// <summary>
        /// There are eight image file names, and each constant's name is the same as its file stem.
        /// </summary>
        public const string image01 = "image01.png";
        public const string image02 = "image02.png";
        public const string image03 = "image03.png";
        public const string image04 = "image04.png";
        public const string image05 = "image05.png";
        public const string image06 = "image06.png";
        public const string image07 = "image07.png";
        public const string image08 = "image08.png";

        //QRコードの上下左右のマージン独自拡張
        public const int QR_MARGIN_CELL = 4;

    }
}
