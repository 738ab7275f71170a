/*
 * Draws a Code 39 barcode into a caller's bit array. barcode_cd39 checks the width and the text,
 * and stores narrow and wide dot counts in static fields. BcCd39_Edit then draws the '*' start
 * pattern, one cd39_data pattern per character and the '*' stop pattern, each followed by a narrow
 * gap. BcCd39_PtnEdit turns each nine-element pattern into alternating bars and spaces, and
 * Bcsub_EditBuff ORs the bar dots into the array. No check character is added.
 */
namespace MeldaVan
{
    class BarcodeDataCD39
    {

        /// <summary>
        /// Pair n (bytes 2n and 2n + 1) holds n leading set bits over 16 bits, for n from 0 to 16,
        /// so a run of up to 16 dots is drawn by starting at index 2n.
        /// </summary>
        static byte[]  bc_nw_dotptn = {
		0x00, 0x00, 0x80, 0x00, 0xc0, 0x00, 0xe0, 0x00,
		0xf0, 0x00, 0xf8, 0x00, 0xfc, 0x00, 0xfe, 0x00,
		0xff, 0x00, 0xff, 0x80, 0xff, 0xc0, 0xff, 0xe0,
		0xff, 0xf0, 0xff, 0xf8, 0xff, 0xfc, 0xff, 0xfe,
		0xff, 0xff
	};

        const byte BIT0 = 0x01;


        /// <summary>
        /// A character code with its pattern split over two bytes; the pattern is read as ptn_high
        /// * 256 + ptn_low.
        /// </summary>
        struct struct_cd39_data
        {
            public byte code;
            public byte ptn_low;
            public byte ptn_high;

            public struct_cd39_data(char code, byte ptn_low, byte ptn_high)
            {
                this.code = (byte)code;
                this.ptn_low = ptn_low;
                this.ptn_high = ptn_high;
            }
        };


        /// <summary>
        /// Only row 0, the '*' pattern, is read; it is drawn before and after the data.
        /// </summary>
        static struct_cd39_data[] cd39_start_stop =
	    {
		    new struct_cd39_data('*'	, 0x00 ,0x4a),
		    new struct_cd39_data('\0'		, 0x00 	,0x00)
	    };



        /// <summary>
        /// Each entry gives a 9-element pattern: ptn_high followed by the top bit of ptn_low, with a set
        /// bit meaning a wide element. Three elements of each nine are wide. For example, '1' gives
        /// 0x9080, which is 100100001.
        /// </summary>
        static struct_cd39_data[] cd39_data ={
		    new struct_cd39_data('1'	, 0x80 ,0x90),
		    new struct_cd39_data('2'	, 0x80 ,0x30),
		    new struct_cd39_data('3'	, 0x00 ,0xb0),
		    new struct_cd39_data('4'	, 0x80 ,0x18),
		    new struct_cd39_data('5'	, 0x00 ,0x98),
		    new struct_cd39_data('6'	, 0x00 ,0x38),
		    new struct_cd39_data('7'	, 0x80 ,0x12),
		    new struct_cd39_data('8'	, 0x00 ,0x92),
		    new struct_cd39_data('9'	, 0x00 ,0x32),
		    new struct_cd39_data('0'	, 0x00 ,0x1a),
		    new struct_cd39_data('A'	, 0x80 ,0x84),
		    new struct_cd39_data('B'	, 0x80 ,0x24),
		    new struct_cd39_data('C'	, 0x00 ,0xa4),
		    new struct_cd39_data('D'	, 0x80 ,0x0c),
		    new struct_cd39_data('E'	, 0x00 ,0x8c),
		    new struct_cd39_data('F'	, 0x00 ,0x2c),
		    new struct_cd39_data('G'	, 0x80 ,0x06),
		    new struct_cd39_data('H'	, 0x00 ,0x86),
		    new struct_cd39_data('I'	, 0x00 ,0x26),
		    new struct_cd39_data('J'	, 0x00 ,0x0e),
		    new struct_cd39_data('K'	, 0x80 ,0x81),
		    new struct_cd39_data('L'	, 0x80 ,0x21),
		    new struct_cd39_data('M'	, 0x00 ,0xa1),
		    new struct_cd39_data('N'	, 0x80 ,0x09),
		    new struct_cd39_data('O'	, 0x00 ,0x89),
		    new struct_cd39_data('P'	, 0x00 ,0x29),
		    new struct_cd39_data('Q'	, 0x80 ,0x03),
		    new struct_cd39_data('R'	, 0x00 ,0x83),
		    new struct_cd39_data('S'	, 0x00 ,0x23),
		    new struct_cd39_data('T'	, 0x00 ,0x0b),
		    new struct_cd39_data('U'	, 0x80 ,0xc0),
		    new struct_cd39_data('V'	, 0x80 ,0x60),
		    new struct_cd39_data('W'	, 0x00 ,0xe0),
		    new struct_cd39_data('X'	, 0x80 ,0x48),
		    new struct_cd39_data('Y'	, 0x00 ,0xc8),
		    new struct_cd39_data('Z'	, 0x00 ,0x68),
		    new struct_cd39_data('-'	, 0x80 ,0x42),
		    new struct_cd39_data('.'	, 0x00 ,0xc2),
		    new struct_cd39_data(' '	, 0x00 ,0x62),
		    new struct_cd39_data('*'	, 0x00 ,0x4a),
		    new struct_cd39_data('$'	, 0x00 ,0x54),
		    new struct_cd39_data('/'	, 0x00 ,0x51),
		    new struct_cd39_data('+'	, 0x00 ,0x45),
		    new struct_cd39_data('%'	, 0x00 ,0x15),
		    new struct_cd39_data('\0'			, 0 ,0)
	    };


	    /// <summary>
	    /// Narrow and wide element dots for widths 1 to 4; for example, width 2 gives 2 and 5.
	    /// </summary>
	    static byte[]   tbl_narr = { 1, 2, 3, 4				};
	    static byte[]   tbl_wide = { 3, 5, 8, 10		};



	    /// <summary>
	    /// Set by barcode_cd39 before BcCd39_Edit reads them.
	    /// </summary>
	    static int   info_narr;
	    static int   info_wide;

        /// <summary>
        /// ORs len dots from tbl, starting at tbl[cnt], into bit_arry at dot position loc_x, then
        /// advances loc_x. It copies (len + 7) / 8 table bytes and also touches the byte after the
        /// last one.
        /// </summary>
        static void Bcsub_EditBuff(byte[] tbl, int cnt, byte len, ref byte[] bit_arry, ref int loc_x)
        {
            ushort cnt_dot;
            ushort x, y;
            ushort dot;
            ushort bit;

            cnt_dot = (ushort)loc_x;
            dot = (ushort)(cnt_dot / 8);
            bit = (byte)(cnt_dot % 8);

            y = (byte)((len + 7) / 8);
            while (y > 0)
            {
                x = tbl[cnt++];
                x <<= (8 - bit);
                bit_arry[dot++] |= (byte)((x & 0xff00) >> 8);
                bit_arry[dot] |= (byte)(x & 0xff);

                y--;

            }

            loc_x = loc_x + len;
        }
        
        /// <summary>
        /// Draws count elements from the top bit of ptn, wide for a set bit and narrow for a clear
        /// one. module counts down from 9, and only odd values draw, so the elements go bar, space,
        /// bar and so on, and end on a bar.
        /// </summary>
        public static void BcCd39_PtnEdit(ushort ptn, int narr, int wide, byte module, byte count, ref byte[] bit_arry, ref int loc_x)
        {
            byte x;

            while (0 < count)
            {
                if ((ptn & 0x8000) != 0)
                {
                    x = (byte)wide;
                }
                else
                {
                    x = (byte)narr;
                }

                ptn = (ushort)(ptn << 1);
                if ((module & BIT0) != 0)
                {
                    // x << 1 is the start of pair x in bc_nw_dotptn; for example, wide 10 uses
                    // bytes 20 and 21 (0xff, 0xc0), which is 10 dots.
                    int y = (x << 1);
                    Bcsub_EditBuff(bc_nw_dotptn, y, x, ref bit_arry, ref loc_x);
                }
                else
                {
                    loc_x = loc_x + x;
                }

                count--;
                module--;
            }
        }



        /// <summary>
        /// Accepts non-empty text in which every character is in cd39_data and is not '*'. A '\0'
        /// character stops the check, and the result is then true.
        /// </summary>
        static bool BcCd39_Check(string str)
        {
            int cnt1;
            byte x;
            int cnt2;
            byte y;

            if (str.Length == 0)
            {
                return false;
            }

            for (cnt1 = 0; cnt1 < str.Length; cnt1++)
            {
                x = (byte)str[cnt1];
                if (x == 0x00)
                {
                    break;
                }
                if (x == (byte)'*')
                {
                    return false;
                }

                // Lookup stops at the '\0' entry. Any character not in the table fails the check.
                // '*' is in it only as the start and stop character, so it is refused above.
                for (cnt2 = 0; cd39_data[cnt2].code != 0; cnt2++)
                {
                    y = cd39_data[cnt2].code;

                    if (x == y)
                    {
                        break;
                    }
                }

                if (cd39_data[cnt2].code == 0)
                {
                    return false;
                }
            }

            return true;
        }




        /// <summary>
        /// Draws the start pattern, then each character in turn, then the stop pattern, with a
        /// narrow space after each one. Each character uses 6 narrow and 3 wide elements plus the
        /// gap; at width 1 that is 6 + 9 + 1 = 16 dots, so "AB" takes 64 dots.
        /// </summary>
        static void BcCd39_Edit(string str, ref byte[] bit_arry, ref int loc_x)
        {
            byte x, y;
            int cnt1, cnt2;
            byte chr;
            ushort ptn;

            // ptn_high goes to the top byte, so the first element is bit 15.
            ptn = (ushort)(cd39_start_stop[0].ptn_high << 8 | cd39_start_stop[0].ptn_low);
            x = y = 9;
            BcCd39_PtnEdit(ptn, info_narr, info_wide, x, y, ref bit_arry, ref loc_x);
            // Gap of one narrow element that separates the patterns.
            loc_x = loc_x + info_narr;

            for (cnt1 = 0; cnt1 < str.Length; cnt1++)
            {
                chr = (byte)str[cnt1];

                // Same lookup as BcCd39_Check; the index found selects the pattern.
                for (cnt2 = 0; cd39_data[cnt2].code != 0; cnt2++)
                {
                    if (chr == cd39_data[cnt2].code)
                    {
                        break;
                    }
                }

                ptn = (ushort)(cd39_data[cnt2].ptn_high << 8 | cd39_data[cnt2].ptn_low);

                x = y = 9;
                BcCd39_PtnEdit(ptn, info_narr, info_wide, x, y, ref bit_arry, ref loc_x);
                loc_x = loc_x + info_narr;
            }

            ptn = (ushort)(cd39_start_stop[0].ptn_high << 8 | cd39_start_stop[0].ptn_low);
            x = y = 9;
            BcCd39_PtnEdit(ptn, info_narr, info_wide, x, y, ref bit_arry, ref loc_x);
            loc_x = loc_x + info_narr;
        }




        /// <summary>
        /// バーコードの作成
        /// </summary>
        /// <param name="width">線幅</param>
        /// <param name="cd39_str">バーコードの元データ</param>
        /// <param name="bit_arry">線情報の配列</param>
        /// <param name="loc_x">印字稼働位置</param>
        public static bool barcode_cd39(int width, string cd39_str, ref byte[] bit_arry, ref int loc_x)
        {
            // Rejected before tbl_narr and tbl_wide could be indexed out of range.
            if (width < 1 || width > 4)
            {
                return false;
            }

            if (!BcCd39_Check(cd39_str))
            {
                return false;
            }

            // These must be set before BcCd39_Edit, which reads them for every element.
            info_narr = tbl_narr[width - 1];
            info_wide = tbl_wide[width - 1];

            BcCd39_Edit(cd39_str, ref bit_arry, ref loc_x);

            return true;
        }
      


    }
}
