/*
 * Draws UPC-A, UPC-E, JAN-13 and JAN-8 symbols as dots ORed into a caller's bit array, one bit per
 * dot, starting at dot offset loc_x. barcode_jan is the entry point. It picks the dots per module
 * from the width setting, then validates and copies the digit string into a shared static buffer.
 * Next the matching Inz method appends the check digit and computes a total width, and the
 * matching Edit method walks margins, guards and digits through BcJan_PtnEdit. BcJan_PtnEdit turns
 * each pattern bit into one module and calls Bcsub_EditBuff for bars. All state is static, so each
 * call overwrites the previous call's digits, type and module size.
 */
namespace MeldaVan
{
    class BarcodeDataJan
    {
        /// <summary>
        /// The margin arrays are zero-filled by their initializers, so passing them to
        /// BcJan_PtnEdit only advances loc_x and draws nothing.
        /// </summary>
        private static byte[] left_mgn11 = new byte[2];
        private static byte[] left_mgn7 = new byte[1];
        private static byte[] right_mgn = new byte[1];
        private static byte[] left_grd = { 0xa0 };
        private static byte[] center_grd = { 0x50 };
        private static byte[] right_grd = { 0xa0 };
        private static byte[] upce_r_grd = { 0x54 };
        /// <summary>
        /// Indexed by info_len (2 to 5) in BcJan_PtnEdit; for each bar module, the entry at that
        /// index is ORed into the bit array at the current dot offset.
        /// </summary>
        private static byte[] jan_upc_dotptn = {
	0x00, 0x80, 0xc0, 0xe0, 0xf0, 0xf8, 0xfc, 0xfe };
        /// <summary>
        /// Indexed by the UPC-E check digit. In BcJan_UpceEdit, bits 7 down to 2 of the entry
        /// choose set B (bit set) or set A (bit clear) for the six encoded digits.
        /// </summary>
        private static byte[] upce_cd_ptn = {
	0xe0, 0xd0, 0xc8, 0xc4, 0xb0, 0x98, 0x8c, 0xa8, 0xa4, 0x94 };
        /// <summary>
        /// Indexed by the first JAN-13 digit. Bits 7 down to 2 choose set B or set A for digits 1
        /// to 6 in BcJan_Jan13Edit; the first digit gets no bars of its own.
        /// </summary>
        private static byte[] jan_cd_ptn = {
	0x00, 0x2C, 0x34, 0x38, 0x4C, 0x64, 0x70, 0x54, 0x58, 0x68 };
        /// <summary>
        /// Seven-module digit patterns, indexed by the low nibble of the ASCII digit ('0' to '9'
        /// give 0 to 9). BcJan_PtnEdit reads them from bit 7 down with length 7, so bit 0 is never
        /// drawn.
        /// </summary>
        private static byte[] jan_set_a = {
	0x1a, 0x32, 0x26, 0x7a, 0x46, 0x62, 0x5e, 0x76, 0x6e, 0x16 };
        /// <summary>
        /// Alternative left-half digit patterns, used instead of set A wherever the current parity
        /// pattern bit is set.
        /// </summary>
        private static byte[] jan_set_b = {
	0x4e, 0x66, 0x36, 0x42, 0x3a, 0x72, 0x0a, 0x22, 0x12, 0x2e };
        /// <summary>
        /// Right-half digit patterns, used for every digit after the center guard in UPC-A, JAN-13
        /// and JAN-8.
        /// </summary>
        private static byte[] jan_set_c = {
	0xe4, 0xcc, 0xd8, 0x84, 0xb8, 0x9c, 0xa0, 0x88, 0x90, 0xe8 };
        /* ｼﾞｬﾝ ｺｰﾄﾞ ﾃﾞｰﾀ */
        private static int info_barcode_type = 0;	/* ﾊﾞｰｺｰﾄﾞ
							 * ｼｭﾙｲ */
        public static byte[] info_barcode_data = new byte[16];	/* ｶﾞ
                                                                 * ﾉﾃﾞｰﾀ */
        public static byte info_len;
        /// <summary>
        /// Total width in dots: the module count fixed by the type's Inz method, multiplied by
        /// info_len.
        /// </summary>
        private static int info_barcode_width = 0;
        /// <summary>
        /// Held as an ASCII byte because BcJan_CalDgtM10W3 ORs in 0x30; BcJan_UpceInz writes it
        /// back into buffer index 7.
        /// </summary>
        private static byte info_dgt;		/* ﾁｪｯｸﾃﾞｼﾞﾀﾙ */
        /// <summary>
        /// Working copy of a parity pattern. It is shifted left once per digit, so bit 7 always
        /// holds the bit for the digit being drawn.
        /// </summary>
        private static byte info_cdptn;
        /// <summary>
        /// Copy of the seven UPC-E input characters, taken before BcJan_ZeroSupres overwrites the
        /// shared buffer; BcJan_ZeroReverse restores the buffer from it.
        /// </summary>
        private static byte[] info_upce = new byte[14];
        private const byte BIT7 = 0x80;
        private const byte BIT0 = 0x01;
        /// <summary>
        /// Weight 3 and modulus 10 for the check digit; positions counted from the rightmost digit
        /// alternate between weight 3 and weight 1.
        /// </summary>
        private const byte BCDGT_WAIT3 = 3;
        private const byte BCDGT_MODU10 = 10;
        public static byte[] tbl_bar_width = { 2, 3, 4, 5 };

        /* ﾊﾞｰｺｰﾄﾞ ｼｭﾙｲ */
        private const int TYPE_UPC_A = 1;
        /// <summary>
        /// Each plain type and its _NUM variant take the same path in every switch and if chain in
        /// this class.
        /// </summary>
        private const int TYPE_UPC_E = 2;
        private const int TYPE_JAN13 = 3;
        private const int TYPE_JAN8 = 4;
        private const int TYPE_UPC_A_NUM = 10;
        private const int TYPE_UPC_E_NUM = 11;
        private const int TYPE_JAN13_NUM = 12;
        private const int TYPE_JAN8_NUM = 13;

        /// <summary>
        /// ORs table bytes into bit_arry at dot offset loc_x, then advances loc_x by len. The
        /// offset splits into a byte index (dot) and a bit position (bit), and each entry is
        /// shifted so its bit 7 lands there, spilling into the next byte. Example: loc_x 13 and len
        /// 3 give dot 1 and bit 5. One pass runs, since (3 + 7) / 8 = 1. The entry is shifted left
        /// by 3, its high byte goes into bit_arry[1] and its low byte into bit_arry[2], and loc_x
        /// becomes 16. bit_arry must be large enough that index dot + 1 exists.
        /// </summary>
        private static void Bcsub_EditBuff(byte[] tbl, int cnt, byte len, ref byte[] bit_arry, ref int loc_x)
        {
            ushort cnt_dot = (ushort)loc_x;
            ushort x, y;
            ushort dot = (ushort)(cnt_dot / 8);
            byte bit = (byte)(cnt_dot % 8);
            // cnt advances one table entry per 8 dots. With the len values of 2 to 5 that
            // BcJan_PtnEdit passes, only one pass runs.
            for (y = (byte)((len + 7) / 8); y > 0; y--)
            {
                x = (ushort)tbl[cnt++];
                // Shifting by (8 - bit) leaves the top 'bit' bits of the high byte clear, so bits
                // already written in the current target byte are kept when ORed.
                x <<= 8 - bit;
                bit_arry[dot++] |= (byte)((x & 0xff00) >> 8);
                bit_arry[dot] |= (byte)(x & 0x00ff);
            }
            loc_x = (loc_x + len);
        }
        /// <summary>
        /// Draws the top len bits of ptn, most significant first, as modules of info_len dots each.
        /// A set bit ORs bar dots through Bcsub_EditBuff; a clear bit only moves loc_x. Example:
        /// with info_len 2 and top bits 1, 0, 1 at len 3, it draws at loc_x, skips two dots, draws
        /// at loc_x + 4, and ends 6 dots further on. Because ptn is a byte, any length above 8 adds
        /// blank modules once the bits have been shifted out.
        /// </summary>
        public static void BcJan_PtnEdit(byte ptn, byte len, ref byte[] bit_arry, ref int loc_x)
        {
            while (len > 0)
            {
                if ((ptn & BIT7) != 0)
                {
                    Bcsub_EditBuff(jan_upc_dotptn, info_len, info_len, ref bit_arry, ref loc_x);
                }
                else
                {
                    loc_x = (loc_x + info_len);
                }
                len--;
                ptn <<= 1;
            }
        }

        /* jan,ean,upc のひょうじ */
        private static void BcJan_EditGardLine(ref byte[] bit_arry, ref int loc_x)
        {
            byte xx;
            byte yy;
            // Walks the same module sequence as the Edit method for each type, but draws the zero
            // pattern in place of most digits. Only margins, guards and the center bars get dots,
            // and they land at the same offsets as in a full symbol. UPC-A also draws digit 0 from
            // set A and digit 11 from set C. An unknown type draws nothing and leaves loc_x
            // unchanged.
            switch (info_barcode_type)
            {
                case TYPE_UPC_A:
                case TYPE_UPC_A_NUM:
                    xx = left_mgn11[0];
                    BcJan_PtnEdit(xx, 8, ref bit_arry, ref loc_x);
                    xx = left_mgn11[1];
                    BcJan_PtnEdit(xx, 4, ref bit_arry, ref loc_x);
                    xx = left_grd[0];
                    BcJan_PtnEdit(xx, 3, ref bit_arry, ref loc_x);
                    xx = jan_set_a[info_barcode_data[0] & 0x0f];
                    BcJan_PtnEdit(xx, 7, ref bit_arry, ref loc_x);
                    for (yy = 0; yy < 5; yy++)
                    {
                        xx = left_mgn7[0];
                        BcJan_PtnEdit(xx, 7, ref bit_arry, ref loc_x);
                    }
                    xx = center_grd[0];
                    BcJan_PtnEdit(xx, 5, ref bit_arry, ref loc_x);
                    for (yy = 0; yy < 5; yy++)
                    {
                        xx = left_mgn7[0];
                        BcJan_PtnEdit(xx, 7, ref bit_arry, ref loc_x);
                    }
                    xx = jan_set_c[info_barcode_data[11] & 0x0f];
                    BcJan_PtnEdit(xx, 7, ref bit_arry, ref loc_x);
                    xx = right_grd[0];
                    BcJan_PtnEdit(xx, 3, ref bit_arry, ref loc_x);
                    break;
                case TYPE_UPC_E:
                case TYPE_UPC_E_NUM:
                    xx = left_mgn7[0];
                    BcJan_PtnEdit(xx, 8, ref bit_arry, ref loc_x);
                    xx = left_grd[0];
                    BcJan_PtnEdit(xx, 3, ref bit_arry, ref loc_x);
                    for (yy = 0; yy < 6; yy++)
                    {
                        xx = left_mgn7[0];
                        BcJan_PtnEdit(xx, 7, ref bit_arry, ref loc_x);
                    }
                    xx = upce_r_grd[0];
                    BcJan_PtnEdit(xx, 6, ref bit_arry, ref loc_x);
                    break;
                case TYPE_JAN13:
                case TYPE_JAN13_NUM:
                    xx = left_mgn11[0];
                    BcJan_PtnEdit(xx, 8, ref bit_arry, ref loc_x);
                    xx = left_mgn11[1];
                    BcJan_PtnEdit(xx, 4, ref bit_arry, ref loc_x);
                    xx = left_grd[0];
                    BcJan_PtnEdit(xx, 3, ref bit_arry, ref loc_x);
                    for (yy = 0; yy < 6; yy++)
                    {
                        xx = left_mgn7[0];
                        BcJan_PtnEdit(xx, 7, ref bit_arry, ref loc_x);
                    }
                    xx = center_grd[0];
                    BcJan_PtnEdit(xx, 5, ref bit_arry, ref loc_x);
                    for (yy = 0; yy < 6; yy++)
                    {
                        xx = left_mgn7[0];
                        BcJan_PtnEdit(xx, 7, ref bit_arry, ref loc_x);
                    }
                    xx = right_grd[0];
                    BcJan_PtnEdit(xx, 3, ref bit_arry, ref loc_x);
                    break;
                case TYPE_JAN8:
                case TYPE_JAN8_NUM:
                    xx = left_mgn7[0];
                    BcJan_PtnEdit(xx, 8, ref bit_arry, ref loc_x);
                    xx = left_grd[0];
                    BcJan_PtnEdit(xx, 3, ref bit_arry, ref loc_x);
                    for (yy = 0; yy < 4; yy++)
                    {
                        xx = left_mgn7[0];
                        BcJan_PtnEdit(xx, 7, ref bit_arry, ref loc_x);
                    }
                    xx = center_grd[0];
                    BcJan_PtnEdit(xx, 5, ref bit_arry, ref loc_x);
                    for (yy = 0; yy < 4; yy++)
                    {
                        xx = left_mgn7[0];
                        BcJan_PtnEdit(xx, 7, ref bit_arry, ref loc_x);
                    }
                    xx = right_grd[0];
                    BcJan_PtnEdit(xx, 3, ref bit_arry, ref loc_x);
                    break;
            }
        }
        /// <summary>
        /// Returns the index of the first zero byte in info_barcode_data, which is the length of
        /// the zero-terminated ASCII string held there. BcJan_Check and BcJan_CalDgtM10W3 write the
        /// terminator that this search stops on.
        /// </summary>
        private static ushort Bcsub_SearchNull()
        {
            ushort yy;
            yy = 0;
            while (true)
            {
                if ((info_barcode_data[yy] == 0))
                {
                    break;
                }
                yy++;
            }
            return (yy);
        }
        /// <summary>
        /// Computes the modulo-10, weight-3 check digit over the buffered digits, appends it as
        /// ASCII with a new terminator, and returns it. If the buffer already holds the full length
        /// for the type (12, 8, 13, or 8 for JAN-8), nothing is appended. In that case it returns
        /// 0, or for JAN-8 the eighth character as given.
        /// </summary>
        private static byte BcJan_CalDgtM10W3()
        {
            ushort ii, dgt, jj, kk, idx;
            ushort odd_sum = 0, even_sum = 0;
            kk = Bcsub_SearchNull();
            ii = kk;
            switch (info_barcode_type)
            {
                case TYPE_UPC_A:
                case TYPE_UPC_A_NUM:
                    if (kk == 12)
                    {
                        return (0);  /* ｼｭﾙｲ ｶｸﾆﾝ */
                    }
                    break;
                case TYPE_UPC_E:
                case TYPE_UPC_E_NUM:
                    if (kk == 8)
                    {
                        return (0); /* ｼｭﾙｲ ｶｸﾆﾝ */
                    }
                    break;
                case TYPE_JAN13:
                case TYPE_JAN13_NUM:
                    if (kk == 13)
                    {
                        return (0); /* ｼｭﾙｲ ｶｸﾆﾝ */
                    }
                    break;
                case TYPE_JAN8:
                case TYPE_JAN8_NUM:
                    if (kk == 8)
                    {
                        return (info_barcode_data[kk - 1]); /* ｹﾀｽｳ:8ｹﾀ? */
                    }
                    break;
            }
            // Digits are summed from the rightmost leftward, and even steps (rightmost, third from
            // right, and so on) go to odd_sum, which is weighted 3. Example: JAN-13 input
            // 490123456789 gives odd_sum 9+7+5+3+1+9 = 34 and even_sum 8+6+4+2+0+4 = 24. Then 34 *
            // 3 + 24 = 126, remainder 6, and check digit 10 - 6 = 4, stored as '4' at index 12
            // with a zero at 13.
            idx = (ushort)(kk - 1);
            for (jj = 0; jj < kk; jj++)
            {
                if (((jj & 1) == 0))
                {
                    odd_sum += (byte)(info_barcode_data[idx--] & 0x0f);
                }
                else
                {
                    even_sum += (byte)(info_barcode_data[idx--] & 0x0f);
                }
            }
            dgt = (byte)((odd_sum * BCDGT_WAIT3 + even_sum) % BCDGT_MODU10 & 0xff);
            // A remainder of 0 stays 0 instead of becoming 10, which keeps the digit within 0 to
            // 9.
            if ((dgt != 0))
            {
                dgt = (byte)((BCDGT_MODU10 - dgt) & 0xff);
            }
            // ORing 0x30 turns the value 0 to 9 into an ASCII digit, matching the characters
            // BcJan_Check stored.
            dgt |= 0x30;
            info_barcode_data[ii++] = (byte)dgt;
            info_barcode_data[ii] = 0;
            return ((byte)dgt);
        }

        /* ｼｭﾙｲ ﾁｪｯｸ */
        private static bool BcJan_Check(string str)
        {
            byte x;
            int y;
            if (str.Length == 0)
            {
                return false;
            }
            // Accepted lengths exclude the check digit: 11 for UPC-A, 7 for UPC-E and JAN-8, and
            // 12 for JAN-13. Any other type value fails here, so info_barcode_type must be set
            // before this runs.
            switch (info_barcode_type)
            {
                case TYPE_UPC_A:
                case TYPE_UPC_A_NUM:
                    if (str.Length != 11)
                    {
                        return false;
                    }
                    break;
                case TYPE_UPC_E:
                case TYPE_UPC_E_NUM:
                    if (str.Length != 7)
                    {
                        return false;
                    }
                    break;
                case TYPE_JAN13:
                case TYPE_JAN13_NUM:
                    if (str.Length != 12)
                    {
                        return false;
                    }
                    break;
                case TYPE_JAN8:
                case TYPE_JAN8_NUM:
                    if (str.Length != 7)
                    {
                        return false;
                    }
                    break;
                default:
                    return false;
            }
            // Characters are copied as they pass, so a failure part way through leaves the earlier
            // ones in the buffer. On success a zero terminator follows the last character, at
            // index 12 at most, inside the 16-byte buffer.
            for (y = 0; y < str.Length; y++)
            {
                x = (byte)str[y];
                if (!BcJan_CheckCode(x))
                {
                    return false;
                }
                info_barcode_data[y] = x;
            }
            info_barcode_data[y] = 0;
            return true;
        }

        /* ｺｰﾄﾞ ﾁｪｯｸ */
        private static bool BcJan_CheckCode(byte code)
        {
            // Accepts ASCII '0' to '9' and also a zero byte; every other value is rejected.
            if ((code != 0))
            {
                if ((code < 0x30 || code > 0x39))
                {
                    return false;
                }
            }
            return true;
        }

        /* ｼﾞｬﾝｺｰﾄﾞ 設定 */
        private static void BcJan_UpcaInz()
        {
            // The check digit becomes the twelfth digit, which BcJan_UpcaEdit then draws last.
            info_dgt = BcJan_CalDgtM10W3();
            // 109 modules times info_len, so 218 dots when info_len is 2. The ushort cast applies
            // only to the sum, and the product is stored as an int.
            info_barcode_width = (ushort)(0 + 12 + 3 + 5 + 3 + 16 + 70) * info_len;
        }

        /// <summary>
        /// BcJan_ZeroSupres first expands the seven input characters into an 11-digit form, so
        /// BcJan_CalDgtM10W3 computes the check digit over that form. BcJan_ZeroReverse then puts
        /// the seven originals back, the digit goes into index 7, and the cleared index 8 ends the
        /// string. In another order, the digit would be computed over the wrong digits or be
        /// overwritten. The width is 67 modules times info_len.
        /// </summary>
        private static void BcJan_UpceInz()
        {
            BcJan_ZeroSupres();
            info_dgt = BcJan_CalDgtM10W3();
            BcJan_ZeroReverse();
            info_barcode_data[7] = info_dgt;
            info_barcode_width = (ushort)(0 + 8 + 3 + 6 + 8 + 42) * info_len;
        }


        /// <summary>
        /// Rewrites the buffer into an 11-digit string chosen by the seventh character, after
        /// copying the original seven into info_upce. Example: 0123455 (last character '5' or
        /// higher) becomes 01234500005, and 0123450 (last '0' to '2') becomes 01200000345.
        /// </summary>
        private static void BcJan_ZeroSupres()
        {
            int x;
            for (x = 0; x < 7; x++)
            {
                info_upce[x] = info_barcode_data[x];
            }
            // 0x35 and above covers '5' to '9'; anything below '3' falls through to the final
            // case.
            if ((info_barcode_data[6] >= 0x35))
            {
                info_barcode_data[6] = 0x30;
                info_barcode_data[7] = 0x30;
                info_barcode_data[8] = 0x30;
                info_barcode_data[9] = 0x30;
                info_barcode_data[10] = info_upce[6];
                // This zero ends the string at length 11, which is where BcJan_CalDgtM10W3 appends
                // the check digit.
                info_barcode_data[11] = 0;
                return;
            }
            // A '4' keeps the first five characters: 0123454 becomes 01234000005.
            if ((info_barcode_data[6] == 0x34))
            {
                info_barcode_data[5] = 0x30;
                info_barcode_data[6] = 0x30;
                info_barcode_data[7] = 0x30;
                info_barcode_data[8] = 0x30;
                info_barcode_data[9] = 0x30;
                info_barcode_data[10] = info_upce[5];
                info_barcode_data[11] = 0;
                return;
            }
            // A '3' keeps the first four: 0123453 becomes 01230000045.
            if ((info_barcode_data[6] == 0x33))
            {
                info_barcode_data[4] = 0x30;
                info_barcode_data[5] = 0x30;
                info_barcode_data[6] = 0x30;
                info_barcode_data[7] = 0x30;
                info_barcode_data[8] = 0x30;
                info_barcode_data[9] = info_upce[4];
                info_barcode_data[10] = info_upce[5];
                info_barcode_data[11] = 0;
                return;
            }
            info_barcode_data[3] = info_upce[6];
            info_barcode_data[4] = 0x30;
            info_barcode_data[5] = 0x30;
            info_barcode_data[6] = 0x30;
            info_barcode_data[7] = 0x30;
            info_barcode_data[8] = info_upce[3];
            info_barcode_data[9] = info_upce[4];
            info_barcode_data[10] = info_upce[5];
            info_barcode_data[11] = 0;
        }

        /// <summary>
        /// Clears indices 0 to 11, which removes the expanded digits and the check digit written at
        /// 11, then restores the seven saved characters. Index 7 stays zero for the caller to fill.
        /// </summary>
        private static void BcJan_ZeroReverse()
        {
            int x;
            for (x = 0; x < 12; x++)
            {
                info_barcode_data[x] = 0;
            }
            for (x = 0; x < 7; x++)
            {
                info_barcode_data[x] = info_upce[x];
            }
        }

        /* Jan13 ｻｲｽﾞ ｵﾝﾞ inzﾙｰﾁﾝ */
        private static void BcJan_Jan13Inz()
        {
            // Appends the thirteenth digit; the width is 115 modules times info_len.
            info_dgt = BcJan_CalDgtM10W3();
            info_barcode_width = (ushort)(0 + 12 + 3 + 5 + 3 + 8 + 84) * info_len;
        }

        /* Jan8 ｻｲｽﾞ ｵﾝﾞ inzﾙｰﾁﾝ */
        private static void BcJan_Jan8Inz()
        {
            // Appends the eighth digit; the width is 83 modules times info_len.
            info_dgt = BcJan_CalDgtM10W3();
            info_barcode_width = (ushort)(0 + 8 + 3 + 5 + 3 + 8 + 56) * info_len;
        }

        /* ｼﾞｬﾝｺｰﾄﾞ ﾋｮｳｼﾞ */
        private static void BcJan_UpcaEdit(ref byte[] bit_arry, ref int loc_x)
        {
            byte x;
            byte y;
            int jj;
            // Draws 12 margin modules, the left guard, digits 0 to 5 from set A, the center guard,
            // digits 6 to 11 from set C, the right guard and 8 margin modules. jj carries on
            // across both digit loops.
            x = left_mgn11[0];
            BcJan_PtnEdit(x, 8, ref bit_arry, ref loc_x);
            x = left_mgn11[1];
            BcJan_PtnEdit(x, 4, ref bit_arry, ref loc_x);
            x = left_grd[0];
            BcJan_PtnEdit(x, 3, ref bit_arry, ref loc_x);
            jj = 0;
            for (y = 0; y < 6; y++)
            {
                x = jan_set_a[info_barcode_data[jj++] & 0x0f];
                BcJan_PtnEdit(x, 7, ref bit_arry, ref loc_x);
            }
            x = center_grd[0];
            BcJan_PtnEdit(x, 5, ref bit_arry, ref loc_x);
            for (y = 0; y < 6; y++)
            {
                x = jan_set_c[info_barcode_data[jj++] & 0x0f];
                BcJan_PtnEdit(x, 7, ref bit_arry, ref loc_x);
            }
            x = right_grd[0];
            BcJan_PtnEdit(x, 3, ref bit_arry, ref loc_x);
            x = right_mgn[0];
            BcJan_PtnEdit(x, 8, ref bit_arry, ref loc_x);
        }

        /// <summary>
        /// Draws the margin and left guard, then six digits from indices 1 to 6; index 0 is not
        /// drawn. The check digit at index 7 selects the parity pattern, whose bits pick set B or
        /// set A for each digit. A 6-module right guard and the margin close the symbol, with no
        /// center guard.
        /// </summary>
        private static void BcJan_UpceEdit(ref byte[] bit_arry, ref int loc_x)
        {
            byte xx;
            byte yy;
            int jj;
            xx = left_mgn7[0];
            BcJan_PtnEdit(xx, 8, ref bit_arry, ref loc_x);
            xx = left_grd[0];
            BcJan_PtnEdit(xx, 3, ref bit_arry, ref loc_x);
            jj = 7;
            xx = (byte)(info_barcode_data[jj++] & 0x0f);
            info_cdptn = upce_cd_ptn[xx];	/* ﾁｪｯｸ ﾃﾞｼﾞﾀﾙ ｶﾞ ﾊﾟﾀｰﾝ */
            jj = 1;
            for (yy = 0; yy < 6; yy++)
            {
                if ((info_cdptn & BIT7) != 0)
                {
                    xx = jan_set_b[info_barcode_data[jj++] & 0x0f];
                }
                else
                {
                    xx = jan_set_a[info_barcode_data[jj++] & 0x0f];
                }
                BcJan_PtnEdit(xx, 7, ref bit_arry, ref loc_x);
                info_cdptn <<= 1;
            }
            xx = upce_r_grd[0];
            BcJan_PtnEdit(xx, 6, ref bit_arry, ref loc_x);
            xx = right_mgn[0];
            BcJan_PtnEdit(xx, 8, ref bit_arry, ref loc_x);
        }

        /// <summary>
        /// The first digit is not drawn as bars; it only selects the parity pattern for digits 1 to
        /// 6. Digits 7 to 12, ending with the appended check digit, use set C, so jj runs through
        /// all 13 buffer positions.
        /// </summary>
        private static void BcJan_Jan13Edit(ref byte[] bit_arry, ref int loc_x)
        {
            byte xx;
            byte yy;
            int jj;
            xx = left_mgn11[0];
            BcJan_PtnEdit(xx, 8, ref bit_arry, ref loc_x);
            xx = left_mgn11[1];
            BcJan_PtnEdit(xx, 4, ref bit_arry, ref loc_x);
            xx = left_grd[0];
            BcJan_PtnEdit(xx, 3, ref bit_arry, ref loc_x);
            jj = 0;
            xx = (byte)(info_barcode_data[jj++] & 0x0f);
            info_cdptn = jan_cd_ptn[xx];	/* ﾁｪｯｸ ﾃﾞｼﾞﾀﾙ ｶﾞ ﾊﾟﾀｰﾝ */
            for (yy = 0; yy < 6; yy++)
            {
                if ((info_cdptn & BIT7) != 0)
                {
                    xx = jan_set_b[info_barcode_data[jj++] & 0x0f];
                }
                else
                {
                    xx = jan_set_a[info_barcode_data[jj++] & 0x0f];
                }
                BcJan_PtnEdit(xx, 7, ref bit_arry, ref loc_x);
                info_cdptn <<= 1;
            }
            xx = center_grd[0];
            BcJan_PtnEdit(xx, 5, ref bit_arry, ref loc_x);
            for (yy = 0; yy < 6; yy++)
            {
                xx = jan_set_c[info_barcode_data[jj++] & 0x0f];
                BcJan_PtnEdit(xx, 7, ref bit_arry, ref loc_x);
            }
            xx = right_grd[0];
            BcJan_PtnEdit(xx, 3, ref bit_arry, ref loc_x);
            xx = right_mgn[0];
            BcJan_PtnEdit(xx, 8, ref bit_arry, ref loc_x);
        }

        /// <summary>
        /// All eight digits are drawn: indices 0 to 3 from set A and indices 4 to 7 from set C,
        /// where index 7 is the check digit appended by BcJan_Jan8Inz.
        /// </summary>
        private static void BcJan_Jan8Edit(ref byte[] bit_arry, ref int loc_x)
        {
            byte xx, yy;
            int jj;
            xx = left_mgn7[0];
            BcJan_PtnEdit(xx, 8, ref bit_arry, ref loc_x);
            xx = left_grd[0];
            BcJan_PtnEdit(xx, 3, ref bit_arry, ref loc_x);
            jj = 0;
            for (yy = 0; yy < 4; yy++)
            {
                xx = jan_set_a[info_barcode_data[jj++] & 0x0f];
                BcJan_PtnEdit(xx, 7, ref bit_arry, ref loc_x);
            }
            xx = center_grd[0];
            BcJan_PtnEdit(xx, 5, ref bit_arry, ref loc_x);
            for (yy = 0; yy < 4; yy++)
            {
                xx = jan_set_c[info_barcode_data[jj++] & 0x0f];
                BcJan_PtnEdit(xx, 7, ref bit_arry, ref loc_x);
            }
            xx = right_grd[0];
            BcJan_PtnEdit(xx, 3, ref bit_arry, ref loc_x);
            xx = right_mgn[0];
            BcJan_PtnEdit(xx, 8, ref bit_arry, ref loc_x);
        }


        /* Jan Code Inz */
        public static bool barcode_jan(int type, int width, string jan_str, ref byte[] bit_arry, ref int loc_x)
        {
            // Width 1 to 4 maps through tbl_bar_width to 2 to 5 dots per module. Any other width
            // fails before any state changes.
            if ((width < 1 || width > 4))
            {
                return false;
            }
            // Type and module size are stored before validation because BcJan_Check and the later
            // steps read them from these fields. A failed check leaves them changed and the buffer
            // partly overwritten, but bit_arry untouched.
            info_barcode_type = type;
            info_len = tbl_bar_width[width - 1];
            if (!BcJan_Check(jan_str))
            {
                return false;
            }
            // BcJan_Check rejects every type outside the four pairs, so one of these branches
            // always runs.
            if ((info_barcode_type == TYPE_UPC_A || info_barcode_type == TYPE_UPC_A_NUM))
            {
                BcJan_UpcaInz();
                BcJan_UpcaEdit(ref bit_arry, ref loc_x);
            }
            else if ((info_barcode_type == TYPE_UPC_E || info_barcode_type == TYPE_UPC_E_NUM))
            {
                BcJan_UpceInz();
                BcJan_UpceEdit(ref bit_arry, ref loc_x);
            }
            else if ((info_barcode_type == TYPE_JAN13 || info_barcode_type == TYPE_JAN13_NUM))
            {
                BcJan_Jan13Inz();
                BcJan_Jan13Edit(ref bit_arry, ref loc_x);
            }
            else if ((info_barcode_type == TYPE_JAN8 || info_barcode_type == TYPE_JAN8_NUM))
            {
                BcJan_Jan8Inz();
                BcJan_Jan8Edit(ref bit_arry, ref loc_x);
            }
            // loc_x now points just past the right margin.
            return true;
        }
    }
}
