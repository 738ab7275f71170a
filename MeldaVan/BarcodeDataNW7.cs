/*
 * Draws NW7 symbols into a caller's bit array. barcode_nw7 validates the width setting and every
 * character against the nw7_data table, then sets the narrow and wide element sizes from the width
 * tables. BcNw7_Edit looks up each character's pattern, passes it in the high byte to
 * BarcodeDataCD39.BcCd39_PtnEdit, and adds a narrow gap after each character. BcNw7_Inz computes a
 * total width in dots from the same narrow and wide sizes.
 */
namespace MeldaVan
{
    class BarcodeDataNW7
    {

        /* NW7 data table */
        private struct struct_nw7_data
        {
            public byte code;
            public byte ptn;
        }

        /// <summary>
        /// Pairs a character code with a pattern byte, ending in an entry with code 0. The check
        /// and edit loops stop on that entry, so code 0 can never match and new entries must go
        /// before it. Several codes share one pattern.
        /// </summary>
        private static struct_nw7_data[] nw7_data = {
    new struct_nw7_data{code=0x30,ptn=0x06},new struct_nw7_data{code=0x31,ptn=0x0c},
    new struct_nw7_data{ code=0x32,ptn=0x12},new struct_nw7_data{code=0x33,ptn=0xc0},
    new struct_nw7_data{ code=0x34,ptn=0x24},new struct_nw7_data{code=0x35,ptn=0x84},
    new struct_nw7_data{ code=0x36,ptn=0x42},new struct_nw7_data{code=0x37,ptn=0x48},
    new struct_nw7_data{ code=0x38,ptn=0x60},new struct_nw7_data{code=0x39,ptn=0x90},
    new struct_nw7_data{ code=0x2d,ptn=0x18},new struct_nw7_data{code=0x24,ptn=0x30},

    new struct_nw7_data{ code=0x3a,ptn=0x8a},new struct_nw7_data{code=0x2f,ptn=0xa2},
    new struct_nw7_data{ code=0x2e,ptn=0xa8},new struct_nw7_data{code=0x2b,ptn=0x2a},
    new struct_nw7_data{ code=0x74,ptn=0x34},new struct_nw7_data{code=0x61,ptn=0x34},

    new struct_nw7_data{ code=0x41,ptn=0x34},new struct_nw7_data{ code=0x6e,ptn=0x52},
    new struct_nw7_data{ code=0x62,ptn=0x52},new struct_nw7_data{ code=0x42,ptn=0x52},
    new struct_nw7_data{ code=0x2a,ptn=0x16},new struct_nw7_data{ code=0x63,ptn=0x16},
    new struct_nw7_data{ code=0x43,ptn=0x16},new struct_nw7_data{ code=0x65,ptn=0x1c},
    new struct_nw7_data{ code=0x64,ptn=0x1c},new struct_nw7_data{ code=0x44,ptn=0x1c},
    new struct_nw7_data{ code=0x5c,ptn=0x30},new struct_nw7_data{code=0x00, ptn=0x00},
};

        /* special character of start/stop. */
        private static byte[] nw7_data2 = {
    0x3a,0x2f,0x2b,0x2e,0x61,0x64,0x41,0x63,0x62,0x42,
    0x74,0x6e,0x43,0x2a,0x65,0x44,0x00
};

        private static byte[] bc_nw_dotptn = { 0x00, 0x00,0x80, 0x00,0xc0, 0x00,0xe0, 0x00,
	0xf0, 0x00,0xf8, 0x00,0xfc, 0x00,0xfe, 0x00,
    0xff, 0x00, 0xff, 0x80,0xff, 0xc0, 0xff, 0xe0,
    0xff, 0xf0, 0xff, 0xf8,0xff, 0xfc, 0xff, 0xfe,
    0xff, 0xff };

        /// <summary>
        /// Indexed by width - 1; for example, width 3 gives a narrow element of 3 dots and a wide
        /// one of 8.
        /// </summary>
        private static byte[] tbl_narr = { 1, 2, 3, 4 };
        private static byte[] tbl_wide = { 3, 5, 8, 10 };

        /// <summary>
        /// Set by barcode_nw7 and read by BcNw7_Edit and BcNw7_Inz, so both must run after the
        /// widths are chosen.
        /// </summary>
        private static byte info_nw7_narr;	/* NARR */
        private static byte info_nw7_wide;	/* WIDE */
        private static int info_width;			/* ﾊﾞｰｺｰﾄﾞ ﾄｯﾀﾙ ﾊﾊﾞ */
        private static byte[] info_barcode_data = new byte[256];

        private const byte BIT0 = 0x01;

        /// <summary>
        /// The same dot-offset OR as in the JAN class: loc_x splits into a byte and a bit, each
        /// table byte is shifted to that bit across two bytes, and loc_x advances by len.
        /// </summary>
        private static void Bcsub_EditBuff(byte[] tbl, int cnt, byte len, ref byte[] bit_arry, ref int loc_x)
        {
            ushort cnt_dot = (ushort)loc_x;
            ushort x, y;
            ushort dot = (ushort)(cnt_dot / 8);
            byte bit = (byte)(cnt_dot % 8);
            for (y = (byte)((len + 7) / 8); y > 0; y--)
            {
                x = (ushort)tbl[cnt++];
                x <<= 8 - bit;
                bit_arry[dot++] |= (byte)((x & 0xff00) >> 8);
                bit_arry[dot] |= (byte)(x & 0x00ff);
            }
            loc_x = (loc_x + len);
        }


        /* input check */
        private static bool BcNw7_Check(string str)
        {
            int x, y;
            if ((str.Length == 0))
            {
                return false;
            }
            // For each character, a linear search runs up to the code-0 entry. Reaching that entry
            // instead of a match means the character has no pattern, and the whole string is
            // rejected.
            for (x = 0; x < str.Length; x++)
            {
                for (y = 0; nw7_data[y].code != 0; y++)
                {
                    if (nw7_data[y].code == (byte)str[x])
                        break;
                }
                if ((0 == nw7_data[y].code))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sums the character widths in dots into info_width, using info_nw7_narr and
        /// info_nw7_wide, which must already be set. A character listed in nw7_data2 counts 4
        /// narrow and 3 wide elements, and any other counts 5 narrow and 2 wide, each plus one
        /// narrow gap. Example: width 1 (narrow 1, wide 3) gives 12 dots for an ordinary character
        /// and 14 for a listed one.
        /// </summary>
        private static void BcNw7_Inz(string str)
        {
            byte c1, f_nil;
            ushort yy1, yy2;
            ushort loc_x = 0;
            for (int iCount = 0; iCount < str.Length; iCount++)
            {
                c1 = (byte)str[iCount];
                f_nil = 1;
                for (int cnt = 0; nw7_data2[cnt] != 0; cnt++)
                {
                    if (nw7_data2[cnt] == c1)
                    {
                        f_nil = 0;
                        break;
                    }
                }
                if (f_nil == 1)
                {
                    /* numerical */
                    yy1 = (ushort)(info_nw7_narr * 5);
                    yy2 = (ushort)(info_nw7_wide * 2);
                    loc_x += (ushort)(yy1 + yy2 + info_nw7_narr);
                }
                else
                {
                    /* character */
                    yy1 = (ushort)(info_nw7_narr * 4);
                    yy2 = (ushort)(info_nw7_wide * 3);
                    loc_x += (ushort)(yy1 + yy2 + info_nw7_narr);
                }
            }
            info_width = loc_x;
        }

        /// <summary>
        /// Draws each character by finding its nw7_data entry and passing the pattern to
        /// BcCd39_PtnEdit along with the narrow and wide sizes and the counts 7 and 7. BcNw7_Check
        /// must pass first, because a character without an entry would stop at the code-0 entry and
        /// use its zero pattern.
        /// </summary>
        private static void BcNw7_Edit(string str, ref byte[] bit_arry, ref int loc_x)
        {
            byte xx;
            int ii, cnt;
            ushort ptn;
            for (ii = 0; ii < str.Length; ii++)
            {
                xx = (byte)str[ii];
                for (cnt = 0; nw7_data[cnt].code != 0; cnt++)
                {
                    if (nw7_data[cnt].code == xx)
                    {
                        break;
                    }
                }
                // Moves the pattern byte into the high byte of the ushort argument.
                ptn = (ushort)(nw7_data[cnt].ptn << 8);
                BarcodeDataCD39.BcCd39_PtnEdit(ptn, info_nw7_narr, info_nw7_wide, 7, 7, ref bit_arry, ref loc_x);
                // A narrow-width gap follows every character, including the last one.
                loc_x += info_nw7_narr;
            }
        }

        /* NW7 Code Inz */
        public static bool barcode_nw7(int width, string nw7_str, ref byte[] bit_arry, ref int loc_x)
        {
            // Both the width and the string are validated before the static sizes change, so a
            // rejected call leaves the previous narrow and wide settings in place.
            if ((width < 1 || width > 4))
            {
                return false;
            }
            if ((false == BcNw7_Check(nw7_str)))
            {
                return false;
            }
            info_nw7_narr = tbl_narr[width - 1];
            info_nw7_wide = tbl_wide[width - 1];
            /* editing */
            BcNw7_Edit(nw7_str, ref bit_arry, ref loc_x);
            return true;
        }
    }
}
