/*
 * Turns a string into a black-on-white Bitmap drawn dot by dot from the printer glyph tables held
 * in GlobalData, at 24 or 16 dots. DrawString first calls GetPrinterStringBitmapSize to size the
 * bitmap, then walks the Shift_JIS bytes of the string. Half-width glyphs come from
 * CharAdr_GetAdrsANK. For a double-byte character, sjis_to_jis converts the pair, CharAdr_AdrsKNJ
 * turns it into a table offset and CharAdr_GetAdrsKNJ copies the glyph. Both passes must step and
 * wrap lines the same way, or dots land past the bitmap's edge. Zoom factors scale each dot to a
 * w_zoom by h_zoom rectangle, and bold, italic and underline are drawn as extra dots.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace LayoutDesigner2
{
    /// <summary>
    /// Renders text through the printer's own bitmap fonts. Text goes through Shift_JIS: bytes
    /// below 0x20 are control codes, bytes below 0x80 and the half-width katakana 0xA1-0xDF are
    /// half-width, and every other byte starts a double-byte character.
    /// </summary>
    public static class FontData
    {
        /// <summary>
        /// Offset of the 24-dot kanji glyphs inside GlobalData.Printer_Cgrom24GM; it is added to
        /// the offset from CharAdr_AdrsKNJ.
        /// </summary>
        private const int FONT24_BASE = 0;
        /// <summary>
        /// Offset inside the same Printer_Cgrom24GM array at which the 16-dot kanji glyphs start.
        /// </summary>
        private const int FONT16_BASE = 0x19E300;

        /// <summary>
        /// A single-byte Shift_JIS character: ASCII, or half-width katakana 0xA1-0xDF.
        /// </summary>
        private static bool IsHalfWidth(byte chr)
        {
            return chr < 0x80 || (chr >= 0xA1 && chr <= 0xDF);
        }

        /// <summary>
        /// Measures the bitmap DrawString needs without drawing anything. Width comes from the
        /// longest line counted in half-width cells, height from the number of lines, both scaled
        /// by zoom and then widened for bold and italic. Returns false with both sizes 0 for an
        /// empty string; otherwise it returns true, even when the width is 0 because the string
        /// holds only control codes.
        /// </summary>
        public static bool GetPrinterStringBitmapSize(int size, int w_zoom, int h_zoom, string str,
                                                        ref int bitmap_width, ref int bitmap_height, 
                                                        bool bold, bool italic, bool under)
        {
            // The ref outputs are reset first so that callers see 0 after the early return.
            bitmap_width = bitmap_height = 0;

            if (str.Length == 0) return false;

            int line_cnt, line_len_max, line_len_tmp, chr_idx, line_height;
            // Counting runs on the Shift_JIS bytes rather than on UTF-16 chars, because a
            // double-byte character takes two cells and a half-width katakana takes one.
            byte[] str_bin = Encoding.GetEncoding("shift_jis").GetBytes(str);

            // A line is 28 dots tall times h_zoom for either size, the same step DrawString takes
            // on a line feed.
            if (size == 24) line_height = 7 * 4 * h_zoom;
            else line_height = 7 * 4 * h_zoom;

            line_len_tmp = line_cnt = line_len_max = 0;
            for (chr_idx = 0; chr_idx < str_bin.Length;)
            {
                byte chr = str_bin[chr_idx];
                if (chr < 0x20) //rチく\0などは表示しない
                {
                    // Only LF starts a new line; CR and other control bytes are skipped and take
                    // no width, so "\r\n" counts as one break.
                    if (chr == 0x0a)
                    {
                        line_len_tmp = 0;
                        ++line_cnt;
                    }

                    ++chr_idx;
                    continue;
                }
                else if (IsHalfWidth(chr))
                {
                    // A half-width character takes one cell; line_len_max keeps the widest line
                    // seen so far.
                    ++line_len_tmp;
                    if (line_len_max < line_len_tmp) line_len_max = line_len_tmp;
                    ++chr_idx;
                }
                else
                {
                    // A double-byte character takes two cells.
                    line_len_tmp += 2;
                    if (line_len_max < line_len_tmp) line_len_max = line_len_tmp;
                    // The trail byte is skipped unread, because it can fall in 0x40-0x7E or
                    // 0xA1-0xDF, which the checks above would take as half-width.
                    chr_idx += 2;
                }
            }

            // A cell is size/2 dots wide. Example: "AB\nあ" at size 24, w_zoom 2, h_zoom 1 gives
            // lines of 2 and 2 cells, so the width is 2*12*2 = 48 and the height is (1+1)*28 = 56.
            bitmap_width = line_len_max * (size / 2) * w_zoom;
            // line_cnt counts line feeds, so there is one more line than that count; a trailing LF
            // still adds an empty line's height.
            bitmap_height = (line_cnt + 1) * line_height;

            if (bold) //太字は0-1サイズがかかる
            {
                // Bold paints each dot again one column to the right, so one extra column per cell
                // is added; the example above becomes 48 + 2*2 = 52.
                bitmap_width = bitmap_width + line_len_max * w_zoom;
            }

            if (italic)//斜体は0-3サイズがかかる。
            {
                if (size == 24)
                {
                    // Italic shifts the top rows right, by up to 5 columns for 24-dot glyphs and 3
                    // for 16-dot ones, so extra columns are added once per bitmap to hold the last
                    // character's overhang.
                    bitmap_width = bitmap_width + 6 * w_zoom;
                }
                else
                {
                    bitmap_width = bitmap_width + 4 * w_zoom;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns null for an empty string or when the measured size is 0; otherwise it returns a
        /// new Bitmap that the caller owns. Each set glyph bit becomes a w_zoom by h_zoom black
        /// rectangle at x + (column + slant) * w_zoom, y + (row + pos_y) * h_zoom. x moves on per
        /// character and y moves on per line feed, in step with GetPrinterStringBitmapSize.
        /// </summary>
        public static Bitmap DrawString(int size, int w_zoom, int h_zoom, string str, bool bold, bool italic, bool under)
        {
            byte code1, code2;
            byte[] str_bin = Encoding.GetEncoding("shift_jis").GetBytes(str);
            byte[] glyph;
            Bitmap bmp;
            int bitmap_width = 0, bitmap_height = 0;
            int slant = 0;
            int x, y;
            int pos_y = 0;
            int i, j;

            if (str == "") return null;

            //サイズからイメージのサイズを取得する
            GetPrinterStringBitmapSize(size, w_zoom, h_zoom, str, ref bitmap_width, ref bitmap_height, bold, italic, under);
            // Strings of only control bytes measure 0 wide, and a Bitmap cannot be created with a
            // zero size, so null is returned instead.
            if (bitmap_width == 0 || bitmap_height == 0)
                return null;                //ビットマップサイズが足りなくなるのでリターン
            bmp = new Bitmap(bitmap_width, bitmap_height);

            Graphics bmp_graphics = Graphics.FromImage(bmp);
            // A new Bitmap starts transparent, so the background is filled white before any dots
            // are drawn.
            bmp_graphics.FillRectangle(Brushes.White, 0, 0, bmp.Width, bmp.Height);

            // Size 24 takes this branch; every other size is drawn with the 16-dot layout in the
            // else branch.
            if (size == 24)
            {
                slant = 0;
                x = y = 0;
                // pos_y moves the 24-row glyph down 3 rows within the 28-row line, so the glyph
                // occupies rows 3-26 and the underline sits at row 27. The 16-dot branch uses 11
                // to reach the same bottom.
                pos_y = 3;
                for (i = 0; i < str_bin.Length;)
                {
                    if (str_bin[i] < 0x20) //rチく\0などは表示しない
                    {
                        if (str_bin[i] == 0x0a)
                        {
                            y += 7 * 4 * h_zoom;
                            x = 0;
                        }
                        i++;
                        continue;
                    }
                    else if (IsHalfWidth(str_bin[i])) //ASCII文字
                    {
                        //ピント圧縮
                        glyph = CharAdr_GetAdrsANK(size, str_bin[i]);
                        // A 24-dot half-width glyph is 24 rows of two bytes each, high byte first;
                        // only the top 12 bits of each word are dots.
                        for (j = 0; j < 24; j++)   //半角文字
                        {
                            //16Bit値に変換する
                            UInt16 wrd = (UInt16)((glyph[j * 2] << 8) | glyph[j * 2 + 1]);
                            //斜体対応個処理でディストーション
                            if (italic)
                            {
                                // Rows 0-3 shift 5 columns right, each following group of four
                                // rows one column less, and rows 20-23 not at all, which leans the
                                // glyph to the right.
                                if (j < 4) slant = 5;
                                else if (j < 8) slant = 4;
                                else if (j < 12) slant = 3;
                                else if (j < 16) slant = 2;
                                else if (j < 20) slant = 1;
                                else slant = 0;
                            }
                            for (int k = 0; k < 12; k++)
                            {
                                // Bits are read from the most significant end, so column 0 is the
                                // leftmost dot; for example, k = 3 tests 0x1000.
                                int b = 0x8000 >> k;
                                if ((wrd & b) > 0)
                                {
                                    //拡大対応
                                    bmp_graphics.FillRectangle(Brushes.Black, x + (k + slant) * w_zoom, y + (j + pos_y) * h_zoom, w_zoom, h_zoom);
                                    if (bold)
                                    {
                                        //太字処理で倍角ぐらいかな
                                        bmp_graphics.FillRectangle(Brushes.Black, x + (k + slant + 1) * w_zoom, y + (j + pos_y) * h_zoom, w_zoom, h_zoom);
                                    }
                                }
                            }
                        }
                        // The underline is 2 pixels tall whatever h_zoom is. It spans the glyph
                        // width, plus one column when bold to cover the bold overhang.
                        if (under)
                        {
                            if (bold)
                            {
                                bmp_graphics.FillRectangle(Brushes.Black, x, y + (24 + pos_y) * h_zoom, 13 * w_zoom, 2);
                            }
                            else
                            {
                                bmp_graphics.FillRectangle(Brushes.Black, x, y + (24 + pos_y) * h_zoom, 12 * w_zoom, 2);
                            }
                        }
                        i++;
                        // The advance is one half-width cell, size/2 dots, as in the width
                        // measure.
                        x += (size / 2) * w_zoom;
                    }
                    else
                    {
                        // Lead and trail bytes are taken together, and the pair is converted to a
                        // JIS row and cell before the glyph lookup.
                        code1 = str_bin[i];
                        code2 = str_bin[i + 1];
                        sjis_to_jis(ref code1, ref code2);

                        glyph = CharAdr_GetAdrsKNJ(size, code1, code2);

                        //ピント圧縮
                        for (j = 0; j < 24; j++)
                        {
                            // Each row of a 24-dot kanji takes four bytes, but only the first
                            // three hold its 24 dots; the fourth byte is not read.
                            UInt32 wrd = (UInt32)(glyph[j * 4] << 16) | (UInt32)(glyph[j * 4 + 1] << 8) | (UInt32)glyph[j * 4 + 2];

                            if (italic)
                            {
                                if (j < 4) slant = 5;
                                else if (j < 8) slant = 4;
                                else if (j < 12) slant = 3;
                                else if (j < 16) slant = 2;
                                else if (j < 20) slant = 1;
                                else slant = 0;
                            }

                            // The mask 0x800000 >> k reads the 24 bits from left to right, as for
                            // the half-width glyphs.
                            for (int k = 0; k < 24; k++)
                            {
                                int b = 0x800000 >> k;
                                if ((wrd & b) > 0)
                                {
                                    //拡大対応
                                    bmp_graphics.FillRectangle(Brushes.Black, x + (k + slant) * w_zoom, y + (j + pos_y) * h_zoom,
                                                            w_zoom, h_zoom);
                                    if (bold)
                                    {
                                        bmp_graphics.FillRectangle(Brushes.Black, x + (k + slant + 1) * w_zoom, y + (j + pos_y) * h_zoom,
                                                                    w_zoom, h_zoom);
                                    }
                                }
                            }
                        }
                        if (under)
                        {
                            if (bold)
                            {
                                bmp_graphics.FillRectangle(Brushes.Black, x, y + (24 + pos_y) * h_zoom, 25 * w_zoom, 2);
                            }
                            else
                            {
                                bmp_graphics.FillRectangle(Brushes.Black, x, y + (24 + pos_y) * h_zoom, 24 * w_zoom, 2);
                            }
                        }
                        i += 2;
                        // The full-width advance is size dots, which is two half-width cells.
                        x += size * w_zoom;
                    }
                }
            }
            else
            {
                slant = 0;
                x = y = 0;
                // 16-dot glyphs sit on rows 11-26, so their bottoms and underlines line up with
                // 24-dot text on the same 28-row line.
                pos_y = 11;
                for (i = 0; i < str_bin.Length;)
                {
                    if (str_bin[i] < 0x20) //rチく\0などは表示しない
                    {
                        if (str_bin[i] == 0x0a)
                        {
                            y += 7 * 4 * h_zoom;
                            x = 0;
                        }
                        i++;
                        continue;
                    }
                    else if (IsHalfWidth(str_bin[i])) //ASCII文字
                    {
                        //ピント圧縮
                        glyph = CharAdr_GetAdrsANK(size, str_bin[i]);

                        // A 16-dot half-width glyph is 16 rows of one byte each, with 8 dots per
                        // row read through 0x80 >> k.
                        for (j = 0; j < 16; j++)   //半角文字
                        {
                            //16Bit値に変換する
                            UInt16 wrd = glyph[j];
                            //斜体対応個処理でディストーション
                            if (italic)
                            {
                                // The slant for 16 rows runs from 3 columns on rows 0-3 down to
                                // none on rows 12-15.
                                if (j < 4) slant = 3;
                                else if (j < 8) slant = 2;
                                else if (j < 12) slant = 1;
                                else slant = 0;
                            }
                            for (int k = 0; k < 8; k++)
                            {
                                int b = 0x0080 >> k;
                                if ((wrd & b) > 0)
                                {
                                    //拡大対応
                                    bmp_graphics.FillRectangle(Brushes.Black, x + (k + slant) * w_zoom, y + (j + pos_y) * h_zoom, w_zoom, h_zoom);
                                    if (bold)
                                    {
                                        //太字処理で倍角ぐらいかな
                                        bmp_graphics.FillRectangle(Brushes.Black, x + (k + slant + 1) * w_zoom, y + (j + pos_y) * h_zoom, w_zoom, h_zoom);
                                    }
                                }
                            }
                        }
                        if (under)
                        {
                            if (bold)
                            {
                                bmp_graphics.FillRectangle(Brushes.Black, x, y + (16 + pos_y) * h_zoom, 9 * w_zoom, 2);
                            }
                            else
                            {
                                bmp_graphics.FillRectangle(Brushes.Black, x, y + (16 + pos_y) * h_zoom, 8 * w_zoom, 2);
                            }
                        }
                        i++;
                        x += (size / 2) * w_zoom;
                    }
                    else
                    {
                        code1 = str_bin[i];
                        code2 = str_bin[i + 1];
                        sjis_to_jis(ref code1, ref code2);

                        glyph = CharAdr_GetAdrsKNJ(size, code1, code2);

                        //ピント圧縮
                        for (j = 0; j < 16; j++)
                        {
                            // Each row of a 16-dot kanji is two bytes, high byte first, holding 16
                            // dots.
                            UInt16 wrd = (UInt16)((glyph[j * 2] << 8) | glyph[j * 2 + 1]);

                            if (italic)
                            {
                                if (j < 4) slant = 3;
                                else if (j < 8) slant = 2;
                                else if (j < 12) slant = 1;
                                else slant = 0;
                            }

                            for (int k = 0; k < 16; k++)
                            {
                                int b = 0x8000 >> k;
                                if ((wrd & b) > 0)
                                {
                                    //拡大対応
                                    bmp_graphics.FillRectangle(Brushes.Black, x + (k + slant) * w_zoom, y + (j + pos_y) * h_zoom,
                                                                w_zoom, h_zoom);
                                    if (bold)
                                    {
                                        //太字処理で倍角ぐらいかな
                                        bmp_graphics.FillRectangle(Brushes.Black, x + (k + slant + 1) * w_zoom, y + (j + pos_y) * h_zoom,
                                                                    w_zoom, h_zoom);
                                    }
                                }
                            }
                        }
                        if (under)
                        {
                            if (bold)
                            {
                                bmp_graphics.FillRectangle(Brushes.Black, x, y + (16 + pos_y) * h_zoom, 17 * w_zoom, 2);
                            }
                            else
                            {
                                bmp_graphics.FillRectangle(Brushes.Black, x, y + (16 + pos_y) * h_zoom, 16 * w_zoom, 2);
                            }
                        }

                        i += 2;
                        x += size * w_zoom;
                    }
                }
            }
            // Only the Graphics is released here; the Bitmap itself is handed to the caller.
            bmp_graphics.Dispose();

            return bmp;

        }

        /// <summary>
        /// 対象の文字が持つフォントデータを取得する
        /// ・codeは文字コードで、タテヨコ半角文字の場合に利用する
        /// </summary>
        /// <param name="size">半角文字のフォントサイズ</param>
        /// <param name="code">文字コード</param>
        /// <returns>半角フォントデータ</returns>
        public static byte[] CharAdr_GetAdrsANK(int size, byte code)
        {
            byte[] glyph;
            int idx;

            if (size == 24) // 24ドットタイプのCGROMタテヨコ半角12X24ドットフォントの場合
            {
                // The half-width tables start at code 0x20, so the code is offset by 32. Example:
                // 'A' (0x41) starts at byte (65-32)*48 = 1584 at 24 dots, and at byte (65-32)*16 =
                // 528 at 16 dots. DrawString never passes codes below 0x20, since it handles those
                // as control bytes.
                idx = (code - 32) * (2 * 24); // 1文字48バイト
                glyph = new byte[2 * 24];
                for (int i = 0; i < (2 * 24); i++)
                    glyph[i] = GlobalData.font24_katakana1[idx + i];
            }
            else // 16ドットタイプのCGROMタテヨコ半角8X16ドットフォントの場合
            {
                idx = (code - 32) * 16; // 1文字16バイト
                glyph = new byte[16];
                for (int i = 0; i < 16; i++)
                    glyph[i] = GlobalData.font16_katakana1[idx + i];
            }
            return glyph;
        }

        /// <summary>
        /// 対象の文字が持つフォントデータを取得する
        /// ・文字コードはJISで、サイズが24ドット又は、16ドットよう
        /// </summary>
        /// <param name="size">漢字文字のフォントサイズ</param>
        /// <param name="code1">文字コード1</param>
        /// <param name="code2">文字コード2</param>
        /// <returns></returns>
        private static byte[] CharAdr_GetAdrsKNJ(int size, byte code1, byte code2)
        {
            // Stays null for any size other than 24 and 16.
            byte[] glyph = null;
            int addres;

            if (size == 24)//24dot CGROM
            {
                glyph = new byte[24 * 4];
                // The glyph bytes are copied into a new array, so callers read rows from index 0.
                addres = CharAdr_AdrsKNJ(code1, code2, size) + FONT24_BASE;
                for (int i = 0; i < glyph.Length; i++)
                    glyph[i] = GlobalData.Printer_Cgrom24GM[addres + i];
            }
            else if (size == 16)//16dot CGROM
            {
                glyph = new byte[32];
                // 16-dot glyphs are 32 bytes (16 rows of 2 bytes) and are read from the same array
                // as the 24-dot glyphs, starting at FONT16_BASE.
                addres = CharAdr_AdrsKNJ(code1, code2, size) + FONT16_BASE;
                for (int i = 0; i < glyph.Length; i++)
                    glyph[i] = GlobalData.Printer_Cgrom24GM[addres + i];
            }
            else //32dot CGROM
                return null;
            return glyph;
        }

        #region "JISを内部コードに変換する"
        /// <summary>
        /// Converts a Shift_JIS pair in place into JIS X 0208 row and cell bytes. Example: 0x88
        /// 0x9F becomes 0x30 0x21.
        /// </summary>
        private static void sjis_to_jis(ref byte c1, ref byte c2)
        {
            // Lead bytes resume at 0xE0 after a gap following 0x9F, so 0x40 is taken off to make
            // the lead range continuous.
            if (c1 >= 0xe0) c1 -= 0x40;
            // Trail bytes skip 0x7F, so those above it are lowered by one to close the gap.
            if (c2 >= 0x80) c2 -= 1;
            // Each lead byte covers two JIS rows, and a shifted trail byte of 158 or more selects
            // the even row. Example: 0x88 0x9F gives c2 = 158, so c1 = (136-112)*2 = 48 (0x30) and
            // c2 = 158-125 = 33 (0x21).
            if (c2 >= 158)
            {
                c1 = (byte)((c1 - 112) * 2);
                c2 -= 125;
            }
            else
            {
                // Odd row. Example: 0x81 0x40 gives c1 = (129-112)*2-1 = 33 (0x21) and c2 = 64-31
                // = 33 (0x21).
                c1 = (byte)((c1 - 112) * 2 - 1);
                c2 -= 31;
            }
        }
        #endregion

        #region "対象漢字文字が持つフォントデータ内のアドレスとその漢字データ長を求める"
        /// <summary>
        /// 対象漢字文字が持つフォントデータ内のアドレスとその漢字データ長を求める
        /// ・引数にはJISコードが入力されていることを前提
        /// ・意味が不明なので注意
        /// </summary>
        /// <param name="code1">文字コード1</param>
        /// <param name="code2">文字コード2</param>
        /// <param name="size">フォントサイズ</param>
        /// <returns></returns>
        private static int CharAdr_AdrsKNJ(byte code1, byte code2, int size)
        {
            // Rows of 127 and above are remapped before the address is computed. Rows 153 and up
            // fall back to the glyph at 0x21 0x21, rows 136-152 move up by 68, rows 128 and
            // 132-135 move up by 6, and rows 127 and 129-131 keep their value.
            if (code1 >= 127)
            {
                if (code1 >= 153)
                {
                    code1 = 33;
                    code2 = 33;
                }
                else if (code1 >= 136)
                {
                    code1 += 68;
                }
                else
                {
                    switch (code1)
                    {
                        case 127:
                        case 129:
                        case 130:
                        case 131:
                            break;
                        case 128:
                        case 132:
                        case 133:
                        case 134:
                        case 135:
                            code1 += 6;
                            break;
                    }
                }
            }
            int adr;
            if (size == 24)
            {
                // Glyphs are stored 94 to a row in JIS order, 96 bytes each at 24 dots. Example:
                // 0x30 0x21 gives (48-33)*94*96 = 135360.
                adr = (code1 - 0x21) * 94 * 96;
                adr += (code2 - 0x21) * 96;
            }
            else
            {
                // 16-dot glyphs are 32 bytes each, so the same 0x30 0x21 gives (48-33)*94*32 =
                // 45120, to which CharAdr_GetAdrsKNJ adds FONT16_BASE.
                adr = (code1 - 0x21) * 94 * 32;
                adr += (code2 - 0x21) * 32;
            }

            return adr;
        }
        #endregion

        #region "ここから下は、エントリー情報を扱うvoid"
        /// <summary>
        /// Reads 2-bit entries packed four to a byte, lowest bits first: entry num sits in byte
        /// num/4 at bit (num%4)*2. Example: num 6 reads byte 1, shifts it right by 4 and masks it
        /// to a value from 0 to 3.
        /// </summary>
        private static byte CharAdr_GetEntryTBL(byte num, byte[] tbl)
        {
            byte code;
            byte bit;

            code = (byte)(num / 4);
            bit = (byte)(num % 4);
            byte wrd = tbl[code];
            // No shift is needed when bit is 0; otherwise the position within the byte is doubled
            // to give a bit offset.
            if (bit != 0)
            {
                bit <<= 1;
                wrd = (byte)(wrd >> bit);
            }
            return (byte)(wrd & 0x03);
        }
        #endregion

        //「数字」以外の文字を「文字」に変換するテーブル
        private static byte[] wrd_char_chg = {
            (byte)'#', (byte)'$', (byte)'@', (byte)'[', (byte)'\\', (byte)']',
            (byte)'^', (byte)'`', (byte)'{', (byte)'|', (byte)'}', (byte)'~',0x00};

        //「文字」を「数字」に変換するテーブル
        private static byte[] wrd_char_chg2 = {
            (byte)'!', (byte)'\"', (byte)'#', (byte)'$', (byte)'%', (byte)'&', (byte)'\'', (byte)'(', (byte)')', (byte)'*',
            (byte)'+', (byte)',', (byte)'-', (byte)'.', (byte)'/', (byte)'0', (byte)'1',(byte)'2', (byte)'3', (byte)'4',
            (byte)'5', (byte)'6', (byte)'7', (byte)'8', (byte)'9', (byte)':', (byte)';', (byte)'<',(byte)'=', (byte)'>',
            (byte)'?', (byte)'@', (byte)'[', (byte)'\\', (byte)']',(byte)'^', (byte)'_', (byte)'`', (byte)'{', (byte)'|',
            (byte)'}', 0x00};

    }
}
