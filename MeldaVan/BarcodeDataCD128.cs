/*
 * Turns a Code 128 input string into a row of dots in a caller's bit array. barcode_cd128 picks
 * the dots per module. BcCd128_Check validates the text against the current code set and copies it
 * into info_barcode_data. BcCd128_Inz replays the same set rules to build symbol values in
 * BcdDtbuf, appends the modulo-103 check value and rewrites info_barcode_data as printable text.
 * BcCd128_Edit then draws every value and the closing pattern. All of this goes through static
 * fields, so the steps must run in that order for one string at a time. The first character must
 * have code 103, 104 or 105 ('g', 'h' or 'i') to choose set A, B or C, and '{' followed by a
 * letter from cd128_cont brings in a set change, a shift or another control value.
 */
namespace MeldaVan
{
    class BarcodeDataCD128
    {
        /// <summary>
        /// Returned by BcCd128_ContSearch when a control letter gives no value, and placed in
        /// cd128_cont cells where a letter is refused in that set.
        /// </summary>
        const int CD128_ERRCONT = -1;

        /// <summary>
        /// Code set numbers; the start character minus 103 gives one of these.
        /// </summary>
        const int CD128_TYPEA   = 0;
        const int CD128_TYPEB   = 1;
        const int CD128_TYPEC   = 2;

        const int CD128_7B_OFF  = 0;
        const int CD128_7B_ON   = 1;

        const int CD128_SFT_OFF = 0;
        const int CD128_SFT_ON  = 1;


        const byte BIT7 = 0x80;
        const byte BIT0	= 0x01;


	    /// <summary>
	    /// One row of cd128_cont: the letter that follows '{', and the symbol value it gives in set
	    /// A, B or C, or CD128_ERRCONT where that set refuses it.
	    /// </summary>
	    struct struct_cd128_cont
	    {
		public byte    code    ;
		public sbyte    typ_a   ;
	    public sbyte    typ_b   ;
	    public sbyte    typ_c   ;

            public struct_cd128_cont(byte code, sbyte typ_a, sbyte typ_b, sbyte typ_c)
            {
                this.code = code;
                this.typ_a = typ_a;
                this.typ_b = typ_b;
                this.typ_c = typ_c;
            }
	    };

        /// <summary>
        /// Searched in order by BcCd128_ContSearch up to the row whose code is 0. For example, '{'
        /// then 'B' while in set A gives 100, and '{' then '{' is allowed only in set B, giving 91.
        /// </summary>
        static struct_cd128_cont[] cd128_cont =
            {
                new struct_cd128_cont(83, 98, 98, CD128_ERRCONT	),
                new struct_cd128_cont(65, CD128_ERRCONT, 101, 101),
                new struct_cd128_cont(66, 100, CD128_ERRCONT, 100),
                new struct_cd128_cont(67, 99, 99, CD128_ERRCONT),
                new struct_cd128_cont(49, 102, 102, 102),
                new struct_cd128_cont(50, 97, 97, CD128_ERRCONT),
                new struct_cd128_cont(51, 96, 96, CD128_ERRCONT),
                new struct_cd128_cont(52, 101, 100, CD128_ERRCONT),
                new struct_cd128_cont(123, CD128_ERRCONT, 91, CD128_ERRCONT),
                new struct_cd128_cont(0, 0, 0, 0)
            };

	    /// <summary>
	    /// Two bytes per symbol value, read by BcCd128_Edit at index 2 * value. For values up to
	    /// 105 the low three bits of the first byte and all of the second byte give eleven modules;
	    /// entry 106 uses five bits of the first byte and the second byte for thirteen modules.
	    /// </summary>
	    static byte[] cd128_ptn_data = {
	        0x06 ,0xcc ,0x06 ,0x6c ,0x06 ,0x66 ,0x04 ,0x98 ,0x04 ,0x8c ,0x04 ,0x4c ,0x04 ,0xc8 ,0x04 ,0xc4 ,0x04 ,0x64 ,
            0x06 ,0x48 ,0x06 ,0x44 ,0x06 ,0x24 ,0x05 ,0x9c ,0x04 ,0xdc ,0x04 ,0xce ,0x05 ,0xcc ,0x04 ,0xec ,0x04 ,0xe6 ,
            0x06 ,0x72 ,0x06 ,0x5c ,0x06 ,0x4e ,0x06 ,0xe4 ,0x06 ,0x74 ,0x07 ,0x6e ,0x07 ,0x4c ,0x07 ,0x2c ,0x07 ,0x26 ,
            0x07 ,0x64 ,0x07 ,0x34 ,0x07 ,0x32 ,0x06 ,0xd8 ,0x06 ,0xc6 ,0x06 ,0x36 ,0x05 ,0x18 ,0x04 ,0x58 ,0x04 ,0x46 ,
            0x05 ,0x88 ,0x04 ,0x68 ,0x04 ,0x62 ,0x06 ,0x88 ,0x06 ,0x28 ,0x06 ,0x22 ,0x05 ,0xb8 ,0x05 ,0x8e ,0x04 ,0x6e ,
            0x05 ,0xd8 ,0x05 ,0xc6 ,0x04 ,0x76 ,0x07 ,0x76 ,0x06 ,0x8e ,0x06 ,0x2e ,0x06 ,0xe8 ,0x06 ,0xe2 ,0x06 ,0xee,
            0x07 ,0x58 ,0x07 ,0x46 ,0x07 ,0x16 ,0x07 ,0x68 ,0x07 ,0x62 ,0x07 ,0x1a ,0x07 ,0x7a ,0x06 ,0x42 ,0x07 ,0x8A ,
            0x05 ,0x30 ,0x05 ,0x0C ,0x04 ,0xB0 ,0x04 ,0x86 ,0x04 ,0x2C ,0x04 ,0x26 ,0x05 ,0x90 ,0x05 ,0x84 ,0x04 ,0xd0,
            0x04 ,0xc2 ,0x04 ,0x34 ,0x04 ,0x32 ,0x06 ,0x12 ,0x06 ,0x50 ,0x07 ,0xba ,0x06 ,0x14 ,0x04 ,0x7A ,0x05 ,0x3C,
            0x04 ,0xbc ,0x04 ,0x9E ,0x05 ,0xe4 ,0x04 ,0xf4 ,0x04 ,0xf2 ,0x07 ,0xa4 ,0x07 ,0x94 ,0x07 ,0x92 ,0x06 ,0xde,
            0x06 ,0xf6 ,0x07 ,0xb6 ,0x05 ,0x78 ,0x05 ,0x1e ,0x04 ,0x5E ,0x05 ,0xe8 ,0x05 ,0xE2 ,0x07 ,0xa8 ,0x07 ,0xa2,
            0x05 ,0xde ,0x05 ,0xee ,0x07 ,0x5e ,0x07 ,0xae ,0x06 ,0x84 ,0x06 ,0x90 ,0x06 ,0x9c,
            0x18 ,0xeb
	    };

	    /// <summary>
	    /// Entry n has its top n bits set, so indexing by info_len gives one run of info_len dots
	    /// for a module.
	    /// </summary>
	    static byte[] jan_upc_dotptn ={0x00 ,0x80 ,0xc0 ,0xe0 ,0xf0 ,0xf8 ,0xfc ,0xfe};

	    /// <summary>
	    /// Dots per module for widths 1 to 4.
	    /// </summary>
	    static byte[] tbl_bar_width = {2, 3, 4, 5};

	    /// <summary>
	    /// Holds the validated input with a 0 end after BcCd128_Check, and the printable text after
	    /// BcCd128_Inz.
	    /// </summary>
	    public static byte[] info_barcode_data = new byte[256];

	    /// <summary>
	    /// Symbol values: start value, data values, check value, then 0xff as end mark and 0x00.
	    /// </summary>
	    static byte[] BcdDtbuf = new byte[256];

	    /// <summary>
	    /// Dots per module until BcCd128_Inz replaces it with the total barcode width in dots from
	    /// BcCd128_SetWidth.
	    /// </summary>
	    static int info_bar_width;
	    static int info_len;

	    /// <summary>
	    /// BcCd128_Inz restarts from this set so its replay matches the check.
	    /// </summary>
	    static int info_cd128_start_type;
	    static int info_cd128_cur_type;
	    /// <summary>
	    /// Bit 7 (0x80) marks a '{' still waiting for its control letter; bit 6 (0x40) marks a
	    /// one-character shift between sets A and B.
	    /// </summary>
	    static int info_cd128_cont;
	    /// <summary>
	    /// Only the lowest bit is kept, so 1 means a set C digit pair is half read.
	    /// </summary>
	    static int info_cd128_typec_count;


	    /// <summary>
	    /// ORs len dots, taken from tbl starting at tbl[cnt], into bit_arry at dot position loc_x,
	    /// with the most significant bit first. It then moves loc_x past them.
	    /// </summary>
	    static void  Bcsub_EditBuff(byte[] tbl,int cnt,byte len ,ref byte[] bit_arry, ref int loc_x) 
    	{

		    ushort    cnt_dot;
		    ushort    x, y;
		    ushort    dot;
		    ushort    bit;

		    // loc_x is split into a byte index and a bit offset; for loc_x 13 this gives byte 1,
		    // bit 5.
		    cnt_dot = (ushort)loc_x;
		    dot  = (ushort)(cnt_dot / 8);
		    bit  = (byte)(cnt_dot % 8);

		    // Number of table bytes to copy, rounded up: len 5 gives 1.
		    y = (byte)((len + 7)/8);
		    while (y > 0)
		    {
			    x = tbl[cnt++];
			    // Widening to 16 bits and shifting left by 8 - bit moves the byte right by bit
			    // places across two bytes. For example, 0xe0 at bit 5 gives 0x0700, so byte 1 gets
			    // 0x07 and byte 2 gets nothing, setting dots 13 to 15.
			    x <<= (8 - bit);
			    // Dots are only ever ORed in, so earlier marks stay, and the byte after the one
			    // written is also touched.
			    bit_arry[dot++] |= (byte)((x & 0xff00)>>8 );
			    bit_arry[dot]  |= (byte)(x & 0xff	);

                y--;
		    }

		    loc_x = loc_x + len;
    	}

	    /// <summary>
	    /// Checks each character against the set that is current at that point, and copies it to
	    /// info_barcode_data at the same index. It returns false on empty text, a bad start
	    /// character, a character outside its set, a control letter refused in its set, or a set C
	    /// digit pair cut short. A 0 character ends the text and returns true at once.
	    /// </summary>
	    static bool  BcCd128_Check(string str)
	    {
		    int		cnt1;
		    int		cnt2;
	        byte x;

            if (str.Length == 0)
            {
                return false;
            }
            // DrawCode128 turns the whole buffer into the HRI text, so bytes of a previous call
            // must not remain.
            System.Array.Clear(info_barcode_data, 0, info_barcode_data.Length);
		    cnt1 = cnt2 = 0;


		    for(; cnt1 < str.Length; cnt1++)
		    {
			    // A character above 255 has no byte of its own and would pass as its low byte.
			    if (str[cnt1] > 0xff)
			    {
				    return false;
			    }
			    x = (byte)str[cnt1];

			    if(cnt1 == 0)
			    {
                    // Byte arithmetic maps 103, 104 and 105 to 0, 1 and 2. Any other value wraps
                    // outside that range; for example, 'A' (65) gives 218.
                    byte tmp = (byte)(x - (byte)103);
				    if((tmp != 0) && (tmp != 1) && (tmp != 2)	)
				    {
					    return false;
				    }

				    info_cd128_cur_type = tmp;
				    info_cd128_start_type = tmp;
				    info_barcode_data[cnt2++] = x;
				    info_cd128_cont = 0;
				    info_cd128_typec_count = 0;
			    }
			    else
			    {
				    // The previous character was '{', so this one is its control letter.
				    if (( info_cd128_cont & BIT7) != 0)
				    {
					    info_cd128_cont &= 0x7f;
					    if (BcCd128_ContSearch(x) == CD128_ERRCONT)
					    {
						    return false;
					    }

					    // Only A, B, C and S change the set; other accepted letters, such as '1'
					    // to '4', leave it as it is.
					    switch( x   )
					    {
					    case (byte)'A':
						    info_cd128_cur_type = CD128_TYPEA;
						    break;

					    case (byte)'B':
						    info_cd128_cur_type = CD128_TYPEB;
						    break;

					    case (byte)'C':
						    info_cd128_cur_type = CD128_TYPEC;
						    break;

					    // The table refuses 'S' in set C, so only A and B are ever swapped here.
					    case (byte)'S':
						    info_cd128_cont |= 0x40;
						    switch( info_cd128_cur_type )
						    {
						    case CD128_TYPEA:
							    info_cd128_cur_type = CD128_TYPEB;
							    break;

						    case CD128_TYPEB:
							    info_cd128_cur_type = CD128_TYPEA;
							    break;
						    }

						    break;
					    }
				    }
				    else
				    {
					    if(x != 0)
					    {
						    if(	 x == '{')
						    {
							    // A '{' may not split a set C digit pair.
							    if((info_cd128_cur_type == CD128_TYPEC) && ((info_cd128_typec_count & 1) != 0))
							    {
								    return false;
							    }

							    info_cd128_cont |= 0x80;
						    }
						    else
						    {
							    switch( info_cd128_cur_type   )
							    {
							    case CD128_TYPEA:
								    // Set A takes 0x00 to 0x5f. 0xff stands for the value 0, since
								    // a real 0 byte ends the text.
								    if(x != 0xff && x	>= 0x60)
								    {
									    return false;
								    }

								    break;

							    case CD128_TYPEB:
								    if(x < 0x20 || x >= 0x80)
								    {
									    return false;
								    }

								    break;

							    case CD128_TYPEC:
								    if((x < 0x30) || (x > 0x39))
								    {
									    return false;
								    }

								    // Each digit flips the pair bit, so a pair completes on every
								    // second digit.
								    info_cd128_typec_count++;
								    info_cd128_typec_count &= 1;
								    break;
							    }

							    // A shift covers one data character; after it the set flips back.
							    if((info_cd128_cont & 0x40)!= 0)
							    {
								    info_cd128_cont &= ~0x40;

								    switch( info_cd128_cur_type   )
								    {
								    case CD128_TYPEA:
									    info_cd128_cur_type = CD128_TYPEB;
									    break;

								    case CD128_TYPEB:
									    info_cd128_cur_type = CD128_TYPEA;
									    break;
								    }
							    }
						    }
					    }
				    }

                    // cnt2 moves with cnt1, so every byte keeps its position in the copy.
                    info_barcode_data[cnt2++] = x;
			        if(x == 0)
			        {
				        return true;
			        }
			    }
		    }

		    // The text may not end on a '{' still waiting for its control letter, nor halfway
		    // through a set C digit pair.
		    if (((info_cd128_cont & BIT7) != 0) ||
		        ((info_cd128_cur_type == CD128_TYPEC) && ((info_cd128_typec_count & 1) != 0)))
		    {
			    return false;
		    }
		    // End mark that BcCd128_Inz and BcCd128_ShiftBuff stop at.
		    info_barcode_data[cnt2++] = 0;
		    return true;
	    }

	    /// <summary>
	    /// Finds code in cd128_cont and returns the column for info_cd128_cur_type, so the set must
	    /// already be up to date. It returns CD128_ERRCONT when the letter is absent, refused in
	    /// that set, or the set is unknown.
	    /// </summary>
	    static sbyte BcCd128_ContSearch(byte code)
	    {
		    int cnt;
	        sbyte ret = 0;

		    cnt = 0;
		    // The row with code 0 is the end mark; reaching it means the letter was not found.
		    while(cd128_cont[cnt].code != 0)
		    {
			    if(cd128_cont[cnt].code == code)
			    {
				    break;
			    }

			    cnt++;
		    }

		    if(cd128_cont[cnt].code == 0)
		    {
			    return CD128_ERRCONT;
		    }

		    switch( info_cd128_cur_type   )
		    {
		    case CD128_TYPEA:
			    ret = cd128_cont[cnt].typ_a;
			    break;

		    case CD128_TYPEB:
			    ret = cd128_cont[cnt].typ_b;
			    break;

		    case CD128_TYPEC:
			    ret = cd128_cont[cnt].typ_c;
			    break;

		    default:
			    ret = CD128_ERRCONT;
			    break;
		    }
		
		    return ret;
	    }

	    /// <summary>
	    /// Walks info_barcode_data a second time to build BcdDtbuf, replaying set changes and
	    /// shifts from the start set. It then rewrites info_barcode_data into printable text,
	    /// appends the check value and stores the total width. It does not validate again, so it
	    /// relies on BcCd128_Check having passed.
	    /// </summary>
	    public static void BcCd128_Inz()
	    {

		    byte       x, y, z;
	        byte status;
		    ushort	count;
		    int	cnt1, cnt2;


		    cnt1 = cnt2 = 0;
		    // The start character's code, 103 to 105, is copied as its own symbol value.
		    x = info_barcode_data[cnt1++];
		    BcdDtbuf[cnt2++] = x;


		    // Reset so that the set changes replay exactly as in BcCd128_Check.
		    info_cd128_cur_type   = info_cd128_start_type;
		    info_cd128_cont    = 0;
		    info_cd128_typec_count = 0;

            status = 0;
		    while(status != 1)
		    {
			    x = info_barcode_data[cnt1++];
                switch (x)
			    {
                    case 0:
                        // 0xff is the end mark that BcCd128_CalDgtM103 and BcCd128_Edit stop at.
                        BcdDtbuf[cnt2++] = 0xff;
                        status = 1;
                        break;

                    case (byte)'{':
                        x = info_barcode_data[cnt1++];
                        // The sbyte value from the table is stored as a byte.
                        BcdDtbuf[cnt2++] = (byte)BcCd128_ContSearch(x);
                        switch (x)
                        {
                            case (byte)'A':
                                info_cd128_cur_type = CD128_TYPEA;
                                break;

                            case (byte)'B':
                                info_cd128_cur_type = CD128_TYPEB;
                                break;

                            case (byte)'C':
                                info_cd128_cur_type = CD128_TYPEC;
                                break;

                            case (byte)'S':
                                info_cd128_cont |= 0x40;
                                switch (info_cd128_cur_type)
                                {
                                    case CD128_TYPEA:
                                        info_cd128_cur_type = CD128_TYPEB;
                                        break;

                                    case CD128_TYPEB:
                                        info_cd128_cur_type = CD128_TYPEA;
                                        break;
                                }
                                break;
                        }
                        break;

                    default:
                        switch (info_cd128_cur_type)
                        {
                            // Set A maps 0x20 to 0x5f onto 0 to 63 and 0x00 to 0x1f onto 64 to 95.
                            // For example, 'A' (0x41) gives 33, 0x0D gives 77, and 0xff becomes 0
                            // and so gives 64.
                            case CD128_TYPEA:
                                if (x == 0xff)
                                {
                                    x = 0x00;
                                }

                                if (x >= 0x20)
                                {
                                    BcdDtbuf[cnt2++] = (byte)(x - 0x20);
                                }
                                else
                                {
                                    BcdDtbuf[cnt2++] = (byte)(x + 0x40);
                                }

                                break;

                            case CD128_TYPEB:
                                // Set B: 'a' (0x61) gives 65.
                                BcdDtbuf[cnt2++] = (byte)(x - 0x20);
                                break;

                            case CD128_TYPEC:
                                // Set C packs two digits into one value: "42" gives 40 + 2 = 42.
                                y = (byte)((x & 0xf) * 10);
                                x = info_barcode_data[cnt1++];
                                y += (byte)(x & 0xf);
                                BcdDtbuf[cnt2++] = y;
                                break;
                        }

                        if ((info_cd128_cont & 0x40) != 0)
                        {
                            info_cd128_cont &= ~0x40;
                            switch (info_cd128_cur_type)
                            {
                                case CD128_TYPEA:
                                    info_cd128_cur_type = CD128_TYPEB;
                                    break;

                                case CD128_TYPEB:
                                    info_cd128_cur_type = CD128_TYPEA;
                                    break;
                            }
                        }
                        break;       
                }
		    }



		    cnt1 = 0;
		    // Drops the start character so the text begins at the first data character.
		    BcCd128_ShiftBuff(ref info_barcode_data, cnt1);

            status = 0;
		    while(status != 1)
		    {
			    x = info_barcode_data[cnt1++];
                switch (x)
			    {
                    case 0:
                        status = 1;
                        break;

                    case (byte)'{':
                        x = info_barcode_data[cnt1];
                        // A '{' with a control letter is removed by two shifts at the same
                        // position, first the '{' and then the letter.
                        if (x != (byte)'{')
                        {
                            cnt1--;
                            BcCd128_ShiftBuff(ref info_barcode_data, cnt1);
                            cnt1++;
                        }

                        cnt1--;
                        BcCd128_ShiftBuff(ref info_barcode_data, cnt1);
                        // "{{" keeps one '{', which is stepped over. After a control letter the
                        // next character now stands at cnt1 and is checked next.
                        if (x == (byte)'{')
                        {
                            cnt1++;
                        }
                        break;

                    default:
                        // Characters outside 0x20 to 0x7e, such as set A controls or 0xff, become
                        // spaces in the text.
                        if ((x < 0x20) || (x >= 0x7f))
                        {
                            cnt1--;
                            info_barcode_data[cnt1++] = 0x20;
                        }
                        break;
                }
		    }

            count = 0;
            // count gets the number of data values plus one.
            z = BcCd128_CalDgtM103(BcdDtbuf, ref count); ;
            

		    // cnt2 stands just past the 0xff, so stepping back overwrites it with the check value;
		    // a new end mark follows, and the check value is drawn like a data value.
		    cnt2--;
		    BcdDtbuf[cnt2++] = z;
		    BcdDtbuf[cnt2++] = 0xff;
		    BcdDtbuf[cnt2++] = 0x00;


            // For example, with 2 dots per module and two data values, count 3 gives 22 * 4 + 26 =
            // 114 dots.
            info_bar_width = BcCd128_SetWidth(count);
	    }


	    /// <summary>
	    /// Removes the byte at off by moving each later byte one place left, up to and including
	    /// the 0 end, which must exist after off.
	    /// </summary>
	    static void BcCd128_ShiftBuff(ref byte []buf,int off )
    	{
		    byte  x;

		    do
		    {
			    x = buf[off+1];
			    buf[off++] = x;
		    } while (x != 0);
    	}

	    /// <summary>
	    /// Weights the start value by 1 and the i-th data value by i, and takes the sum mod 103.
	    /// For example, start 104 with 'A' and 'B' (33 and 34) gives 104 + 33 + 68 = 205, which is
	    /// 102 mod 103, with count 3.
	    /// </summary>
	    static byte BcCd128_CalDgtM103(byte[] buf, ref ushort count)
    	{
        	byte  x, y;
            byte ret;
    	    uint 	total = 0;
    	    int off;


    		off = 0;
            x = buf[off++];
        	total += x;
        	y = 1;
        	while((buf[off] != 0xff))
        	{
        		x = buf[off++];
        		total += (ushort)(x * y);
                y++;
            }

            ret = (byte)(total%103);

            count = y;

            return ret;
    	}

    	/// <summary>
    	/// Allows 11 modules per symbol for count + 1 symbols (start, data values and check value)
    	/// plus 13 for the closing pattern, at info_bar_width dots each. info_bar_width must hold
    	/// the dots per module when this is called.
    	/// </summary>
    	static ushort BcCd128_SetWidth(ushort count)
        {
	        ushort  x,y;

		    y = (ushort)(info_bar_width * 11);
		    x = (ushort)(info_bar_width * 13);
		    return (ushort)(y * (count + 1) + x);
        }

	    /// <summary>
        /// ビットイメージ編集部
        /// </summary>
        /// <param name="cd128_str">編集文字列</param>
        /// <param name="bit_arry">線情報配列</param>                                                                                                                                                                                  
        /// <param name="loc_x">開始位置</param>
	    public static void BcCd128_Edit(string cd128_str , ref byte[] bit_arry, ref int loc_x)
	    {
		    byte    x, y;


		    int	cnt = 0;

		    // Draws every value up to the 0xff, including the start and check values, as eleven
		    // modules.
		    while((x = BcdDtbuf[cnt++]) != 0xff)
		    {
	            // The shift by 5 brings the low three bits of the first byte to the top, where
	            // BcCd128_PtnEdit starts reading.
	            byte tmp = (byte)(cd128_ptn_data[(x<<1)] << 5);
			    y = 3 ;
			    BcCd128_PtnEdit( tmp		,y, ref bit_arry, ref loc_x);
			    tmp = cd128_ptn_data[(x<<1) + 1];
                y = 8;
			    BcCd128_PtnEdit( tmp		,y, ref bit_arry, ref loc_x);
		    }

		    // Value 106 closes the symbol with thirteen modules: five bits of the first byte,
		    // moved up by 3, then eight.
		    x = 106;
		    {
                byte tmp = (byte)(cd128_ptn_data[(x<<1)] << 3);
                y = 5;
			    BcCd128_PtnEdit(tmp		,y, ref bit_arry, ref loc_x);
		    }
            {
                byte tmp = cd128_ptn_data[(x<<1) + 1 ];
                y = 8;
			    BcCd128_PtnEdit(tmp		,y, ref bit_arry, ref loc_x);
		    }
	    }

        /// <summary>
        /// パターンの編集
        /// </summary>
        /// <param name="ptn">編集パターン</param>
        /// <param name="bit_arry">線情報配列</param>
        /// <param name="len">編集長さ</param>
        /// <param name="loc_x">開始位置</param>
        static void BcCd128_PtnEdit(byte ptn, byte len, ref byte[] bit_arry, ref int loc_x)
        {
            // Reads len bits from the top of ptn. A set bit draws info_len dots and a clear bit
            // skips them, so at width 2 (3 dots) eleven modules span 33 dots.
            while (0 < len)
            {
                if ((ptn & 0x80) != 0)
                {
                    // info_len is at most 5, so exactly one pattern byte is written.
                    Bcsub_EditBuff(jan_upc_dotptn, info_len, (byte)info_len, ref bit_arry, ref loc_x);
                }
                else
                {
                    loc_x = loc_x + info_len;
                }

                len--;
                ptn = (byte)(ptn << 1);
            }
        }

        /// <summary>
        /// バーコードの作成
        /// </summary>
        /// <param name="width">線幅</param>
        /// <param name="cd128_str">バーコードの元データ</param>
        /// <param name="bit_arry">線情報の配列</param>
        /// <param name="loc_x">印字稼働位置</param>
	    public static bool barcode_cd128( int width ,string cd128_str , ref byte[] bit_arry, ref int loc_x)
	    {
		    // Rejected before tbl_bar_width could be indexed out of range.
		    if(width < 1 || width > 4)
		    {
			    return false;
		    }

		    // Both start as dots per module; info_bar_width is later replaced by the total width.
		    info_len = tbl_bar_width[(width - 1)];
		    info_bar_width = info_len;

		    if (!BcCd128_Check(cd128_str))
		    {
			    return false;
		    }

		    BcCd128_SetWidth((ushort)cd128_str.Length);  /* バーコードの幅、計算 */
		    // BcCd128_Inz uses the state left by BcCd128_Check, and BcCd128_Edit reads the
		    // BcdDtbuf that BcCd128_Inz builds.
		    BcCd128_Inz();          /* 編集データ編集 */
		    BcCd128_Edit(cd128_str, ref bit_arry, ref loc_x);   /* バーコードビットイメージ編集 */

		    return true;
	    }


    }
}
