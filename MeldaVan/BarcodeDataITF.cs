using System;

namespace MeldaVan
{
    /// <summary>
    /// Builds Interleaved 2 of 5 bars from an even-length string of digits.
    /// </summary>
    class BarcodeDataITF
    {
        const byte BIT7 = 0x80;
        const byte BIT0 = 0x01;
        static byte[] itf_srt= new byte[]{0x00};
        static byte[] itf_stp= new byte[]{0x80};
        static byte[] itf_set=new byte[]{
        //0
        0x30,
        //1
        0x88,
        //2
        0x48,
        //3
        0xc0,
        //4
        0x28,
        //5
        0xa0,
        //6
        0x60,
        //7
        0x18,
        //8
        0x90,
        //9
        0x50
        };
        static int info_narr;
        static int info_wide;
        static byte[] tbl_narr=new byte[]{1,2,3,4};
        static byte[] tbl_wide=new byte[]{3,5,8,10};

        static byte[] bc_nw_dotptn=new byte[]
        {
            0x00,0x00,0x80,0x00,0xc0
            ,0x00,0xe0,0x00,0xf0,0x00
            ,0xf8,0x00,0xfc,0x00,0xfe
            ,0x00,0xff,0x00,0xff,0x80
            ,0xff,0xc0,0xff,0xe0,0xff
            ,0xf0,0xff,0xf8,0xff,0xfc
            ,0xff,0xfe,0xff,0xff
        };

        /// <summary>
        /// ORs len bits from tbl, starting at index cnt, into bit_arry at bit position loc_x, first
        /// bit at the MSB. Because the bits are ORed, the buffer must already be cleared. The shift
        /// spans two bytes, so the byte after the last one written must also exist.
        /// </summary>
        static void Bcsub_EditBuff(byte[] tbl,int cnt,byte len,ref byte[] bit_arry, ref int loc_x)
        {
            ushort x;
            ushort cnt_dot = (ushort)loc_x;

            ushort dot = (ushort)(cnt_dot / 8);
            byte bit = (byte)(cnt_dot % 8);
            for (byte i = (byte)((len + 7) / 8); i > 0; i--)
            {
                x = tbl[cnt++];
                x <<= (8 - bit);
                bit_arry[dot++] |= (byte)((x & 0xff00) >> 8);
                bit_arry[dot] |= (byte)(x & 0xff);
            }
            loc_x += len;
            return;
        }
        static void BcItf_PtnEdit(ushort ptn,int narr,int wide,byte module,byte count,ref byte[] bit_arry, ref int loc_x)
        {
            byte length;
            byte edit;

            // Each of the count elements is wide if the top bit of ptn is set, and narrow
            // otherwise. The low bit of module alternates between drawing a bar and skipping a
            // space, starting with a bar when module is odd.
            while(count>0)
            {
                if( 0 != (ptn&0x8000)){
                    length=(byte)wide;
                }
                else
                {
                    length=(byte)narr;
                }
                ptn<<=1;
                // bc_nw_dotptn holds, for n from 0 to 16, a two-byte mask of n leading ones at
                // index 2n. This is why the index is length<<1.
                edit=(byte)(length<<1);
                if (0 != (module & 1))
                {
                    Bcsub_EditBuff(BarcodeDataITF.bc_nw_dotptn, edit, length, ref bit_arry, ref loc_x);
                }
                else
                {
                    loc_x += length;
                }
                count--;
                module--;
            }
        }
        static bool BcItf_Check(string str)
        {
            if (str.Length == 0)
            {
                //no_data
                return false;
            }
            if (0 != (str.Length & 1))
            {
                return false;
            }
            for (int i = 0; i < str.Length; i++)
            {
                // Only ASCII digits: the low 4 bits of each character are used later.
                if (str[i] < '0' || str[i] > '9')
                {
                    //if it is not a number
                    return false;
                }
            }
            return true;
        }

        static void BcItf_Edit(string str, ref byte[] bit_arry, ref int loc_x)
        {
            ushort ptn = 0;
            byte module = 0x05;
            byte count = 0x04;
            // The start pattern is 4 narrow elements, bar then space. The stop pattern is wide
            // bar, narrow space, narrow bar.
            ushort temp = (ushort)((itf_srt[0] & 0xFF) << 8);
            BcItf_PtnEdit(temp, info_narr, info_wide, module, count,ref bit_arry, ref loc_x);
            for(int i=0;i<str.Length;i+=2)
            {
                byte code1 = (byte)str[i];
                byte code2 = (byte)str[i+1];
                if (false == BcItf_PtnMix(code1, code2, ref ptn)) break;
                // Module 0x0b is odd, so each pair starts with a bar. Its 10 elements are the
                // first digit's 5 as bars interleaved with the second digit's 5 as spaces.
                module = 0x0b;
                count = 0x0a;
                BcItf_PtnEdit(ptn, info_narr, info_wide, module, count,ref bit_arry, ref loc_x);
            }
            temp = (ushort)((itf_stp[0] & 0xFF) << 8);
            module = 0x03;
            count = 0x03;
            BcItf_PtnEdit(temp, info_narr, info_wide, module, count, ref bit_arry, ref loc_x);
            return;
        }
        static bool BcItf_PtnMix(byte code1,byte code2, ref ushort ptn)
        {
            // A zero character byte ends encoding early.
            if ((code1 == 0x00))
            {
                return false;
            }
            byte codes1=itf_set[0xF&code1];
            byte codes2=itf_set[0xF&code2];
            ptn=0;
            // The top five bits of each digit pattern are interleaved, first digit then second.
            // The shift by 6 then left-aligns the 10 bits in the ushort.
            for(byte i=0;i<5;i++)
            {
                ptn<<=1;
                if(0!=(codes1 & 0x80))
                {
                    ptn|=1;
                }
                else
                {
                    ptn|=0;
                }
                codes1<<=1;
                ptn<<=1;
                if(0!=(codes2 & 0x80))
                {
                    ptn|=1;
                }
                else
                {
                    ptn|=0;
                }
                codes2<<=1;
            }
            ptn<<=6;
            return true;
        }

        public static bool barcode_itf(int width, string itf_str, ref byte[] bit_arry, ref int loc_x)
        {
            if (width<1 || width>4)
            {
                return false;
            }
            if (BcItf_Check(itf_str) == false)
            {
                return false;
            }
            info_narr=tbl_narr[width-1];
            info_wide=tbl_wide[width-1];
            BcItf_Edit(itf_str, ref bit_arry, ref loc_x);
            return true;
        }
    }
}
