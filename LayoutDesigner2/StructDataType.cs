/*
 * Groups the enums of the layout data under the partial StructData class, most of them nested in
 * SopHeader, ProcessingInfo and StorageObjectItem. Many members take their numbers from DefineData
 * constants, so an enum value and the matching constant convert into each other with a plain cast.
 * ObjectOperation is built from ObjectInputType, and SOP_COMPONENT_TYPE, ObjectType and
 * SOP_OBJECT_TYPE share one numbering for object kinds. Enums without explicit values number their
 * members from 0 in declaration order.
 */
namespace LayoutDesigner2
{
    public partial class StructData
    {
        /// <summary>
        /// SOP ﾌｧｲﾙ･ﾍｯﾀﾞ関係の列挙の入れ物(ﾍｯﾀﾞ本体は SOP_HEADER)
        /// </summary>
        public class SopHeader
        {
            //回転角度(90度単位)
            public enum AngleType { AngleTypeZero = 0, AngleType90 = 1, AngleType180 = 2, AngleType270 = 3 }

            // 隠しﾃﾞｰﾀとPNGを持つQRｺｰﾄﾞは SQRC (PrinterParameter.BARCODE_TYPE_SQRC と同じ値)
            public enum BarcodeType { PDF417 = DefineData.BARCODE2D_TYPE_PDF417, QRCODE = DefineData.BARCODE2D_TYPE_SQRC }

            /// <summary>
            /// Day, Month and Year are 0, 1 and 2.
            /// </summary>
            public enum DateOffsetType { Day = 0, Month = 1, Year = 2 }

            /// <summary>
            /// No member has an explicit value, so they run from yyyy_MM_dd = 0 to dd = 24 in the
            /// order written; yyyy_MM_ddjp is 8 and yy_MM_dd_5 is 14. Inserting or reordering a
            /// member changes the number of every member after it.
            /// </summary>
            public enum DateType
            {
                yyyy_MM_dd, yy_MM_dd, yyyy_MM_dd_2, yy_MM_dd_2, yyyy_MM_dd_3, yy_MM_dd_3, yyyy_MM_dd_4, yy_MM_dd_4,
                yyyy_MM_ddjp, yy_MM_ddjp, yyyy_MM_ddjp2, yy_MM_ddjp2, yyyy_MM_ddjp3, yy_MM_ddjp3,
                yy_MM_dd_5, yy_MM_dd_6, yy_MM_dd_7, yy_MM_dd_8, yyMMdd, yyyyMMdd, ddd, yy, yyyy, MM, dd
            }

            /// <summary>
            /// Implicit numbering from hhMMtt = 0 to HHMM3 = 20; hhMMjp2 is 10, and reordering
            /// shifts every later number.
            /// </summary>
            public enum TimeType
            {
                hhMMtt, hhMM, hhMMS, hhMMSS, hhMMSStt, HHMMtt, HHMM, HHMMS, HHMMSS, HHMMSStt,
                hhMMjp2, HHMMjp2, hhMMSSjp, HHMMSSjp, hhMMtt2, HHMMtt2, tt2, hhMM2, HHMM2, hhMM3, HHMM3
            }

            /// <summary>
            /// Implicit numbering from yyyy_MM_dd_hh_mm_ss = 0 to yyyy_MM_dd = 8.
            /// </summary>
            public enum RtcType
            {
                yyyy_MM_dd_hh_mm_ss, yyyy_MM_dd_hh_mm, yy_MM_dd_hh_mm_ss, yy_MM_dd_hh_mm,
                MM_dd_hh_mm_ss, MM_dd_hh_mm, hh_mm_ss, hh_mm, yyyy_MM_dd
            }

            /// <summary>
            /// OFF is 0 and ON is 1, so a stored 0/1 flag casts straight to a member.
            /// </summary>
            public enum GridViewMode { OFF = 0, ON = 1 }

            public enum GridAlignMode { OFF = 0, ON = 1 }

            /// <summary>
            /// Its only member is 0.
            /// </summary>
            public enum ImagePrintMode { Hi = 0 }

            /// <summary>
            /// Its only member is 0.
            /// </summary>
            public enum OutputDensity { Normal = 0 }

            //ﾍﾟｰｼﾞの初期ｻｲｽﾞ(ﾄﾞｯﾄ) 72x50mm: 8ﾄﾞｯﾄ/mm(互換) と 12ﾄﾞｯﾄ/mm
            public enum Page_Type { MAX_PAGE_WIDTH_96 = 576, MAX_PAGE_HEIGHT_96 = 400, MAX_PAGE_WIDTH_144 = 864, MAX_PAGE_HEIGHT_144 = 600 }

            /// <summary>
            /// Each member equals its DefineData printer constant, so a printer code read as an int
            /// casts to a member and back without a lookup.
            /// </summary>
            public enum PrinterType
            {
                SK1_21 = DefineData.PRINTER_SK1_21, SK1_31 = DefineData.PRINTER_SK1_31, HS96 = DefineData.PRINTER_SK1_41,
                SK4_21 = DefineData.PRINTER_SK4_21, SK4_31 = DefineData.PRINTER_SK4_31, BL2_58 = DefineData.PRINTER_BL2_58,
                SD3_21 = DefineData.PRINTER_SD3_21, SD3_22 = DefineData.PRINTER_SD3_22, SM1_21 = DefineData.PRINTER_SM1_21,
                BLM_80 = DefineData.PRINTER_BLM_80, SM2_41 = DefineData.PRINTER_SM2_41, SM3_21 = DefineData.PRINTER_SM3_21,
                SM4_21 = DefineData.PRINTER_SM4_21, SM4_31 = DefineData.PRINTER_SM4_31, SK5_31 = DefineData.PRINTER_SK5_31,
                SM2_300 = DefineData.PRINTER_SM2_300
            }

            /// <summary>
            /// OFF is 0 and ON is 1, like the grid switches.
            /// </summary>
            public enum SerialNumberEnableType { OFF = 0, ON = 1 }
        }

        //操作の種類(OperationType の下位16ﾋﾞｯﾄ)
        public enum ObjectInputType
        {
            /// <summary>
            /// Each member is the int cast of a DefineData.OPERATION_* constant, so a member
            /// compares directly with a masked operation code.
            /// </summary>
            INPUT = (int)DefineData.OPERATION_SET, EDIT_DATA = (int)DefineData.OPERATION_MOD,
            MOVE = (int)DefineData.OPERATION_MOV, DELETE = (int)DefineData.OPERATION_DEL,
            DOC_INPUT = (int)DefineData.OPERATION_MSET, DOC_CHANGE = (int)DefineData.OPERATION_MMOD,
            DOC_MOVE = (int)DefineData.OPERATION_MMOV, DOC_DELETE = (int)DefineData.OPERATION_MDEL
        }

        //複数ｵﾌﾞｼﾞｪｸﾄ操作(ﾌｧｲﾙ読込み時の判定)
        public enum ObjectOperation
        {
            /// <summary>
            /// Each member takes its number from an ObjectInputType DOC_* member, so a multi-object
            /// operation and its ObjectInputType have the same value.
            /// </summary>
            MultiInput = ObjectInputType.DOC_INPUT, MultiChange = ObjectInputType.DOC_CHANGE,
            MultiMove = ObjectInputType.DOC_MOVE, MultiDelete = ObjectInputType.DOC_DELETE
        }

        //ｵﾌﾞｼﾞｪｸﾄの種類(3つの名前で同じ値)
        public enum SOP_COMPONENT_TYPE
        {
            /// <summary>
            /// TextForm passes TEXT to DialogCommon.Store to say which kind of object it saves.
            /// </summary>
            NONE = 0, TEXT = 1, PTEXT = 2, RECT = 3, FILL = 4, LINE = 5, IMAGE = 6, BARCODE_1D = 7, BARCODE_2D_SQRC = 8, MACRO = 9
        }

        public enum ObjectType
        {
            /// <summary>
            /// Same numbers as SOP_COMPONENT_TYPE, 0 for no object up to 9 for MACRO.
            /// </summary>
            OBJECT_NO = 0, TEXT = 1, PRINTER_TEXT = 2, RECTANGLE = 3, FILL = 4, LINE = 5, IMAGE = 6, BARCODE1D = 7, BARCODE2D = 8, MACRO = 9
        }

        public enum SOP_OBJECT_TYPE
        {
            /// <summary>
            /// Holds only the text and barcode kinds, keeping their numbers 1, 2, 7 and 8 from the
            /// other object-type enums.
            /// </summary>
            SOP_TYPE_TEXT = 1, SOP_TYPE_TEXT_PRINTER = 2, SOP_TYPE_BARCODE_1D = 7, SOP_TYPE_BARCODE_2D_SQRC = 8
        }

        /// <summary>
        /// Only the MOUSE_ATTR enum is declared in this class here.
        /// </summary>
        public class ProcessingInfo
        {
            //ﾋｯﾄした場所(DefineData.HIT_TYPE_*)
            public enum MOUSE_ATTR
            {
                /// <summary>
                /// SIZE_SE takes the value for a hit on both axes, SIZE_S the Y value and SIZE_E
                /// the X value; each member equals its DefineData.HIT_TYPE_* constant.
                /// </summary>
                SIZE_SE = DefineData.HIT_TYPE_RECT_XY, SIZE_S = DefineData.HIT_TYPE_RECT_Y, SIZE_E = DefineData.HIT_TYPE_RECT_X,
                LINE_BEGIN = DefineData.HIT_TYPE_LINE_START, LINE_END = DefineData.HIT_TYPE_LINE_END, MOVE = DefineData.HIT_TYPE_MOVE
            }
        }

        /// <summary>
        /// Its one member has the same number as SopHeader.BarcodeType.QRCODE, because both come
        /// from DefineData.BARCODE2D_TYPE_SQRC.
        /// </summary>
        public enum PrinterParameter { BARCODE_TYPE_SQRC = DefineData.BARCODE2D_TYPE_SQRC }

        public partial struct StorageObjectItem
        {
            // FONTSIZE_24 は TextSize(ﾃｷｽﾄ長)と比べられる: ﾌﾟﾘﾝﾀ文字ｻｲｽﾞを２種類にしない対応で一致しない値
            public enum Printer_Text_Type { BOLD_ON = 1, ITALIC_ON = 1, UNDERLINE_ON = 1, FONTSIZE_24 = -1 }

            /// <summary>
            /// Its only member is 2.
            /// </summary>
            public enum Printer_Font_Type { MAX_PRINTER_FONT_ZOOM_2_0 = 2 }
        }
    }
}
