using System;

namespace MeldaVan
{
    /// <summary>
    /// Builds a Code 93 symbol from ASCII text, with its two check characters and its
    /// human-readable line. All working state is held in static fields, so calls must not overlap.
    /// </summary>
    class BarcodeDataCD93
    {
        static byte[] C93SPHRIA = new byte[]{
		    0x00,0x00,
		    0x00,0x00,
		    0x00,0x00,
		    0x7f,0xe0,
		    0x7f,0xe0,
		    0x7f,0xe0,
		    0x7f,0xe0,
		    0x7f,0xe0,
		    0x7f,0xe0,
		    0x7f,0xe0,
		    0x7f,0xe0,
		    0x7f,0xe0,
		    0x7f,0xe0,
		    0x7f,0xe0,
		    0x7f,0xe0,
		    0x7f,0xe0,
		    0x7f,0xe0,
		    0x7f,0xe0,
		    0x7f,0xe0,
		    0x7f,0xe0,
		    0x7f,0xe0,
		    0x00,0x00,
		    0x00,0x00,
		    0x00,0x00};
        static byte[] C93SBLA=new byte[]{
		    0x00,0x00,
		    0x00,0x00,
		    0x00,0x00,
		    0x7f,0xe0,
		    0x7f,0xe0,
		    0x60,0x60,
		    0x60,0x60,
		    0x60,0x60,
		    0x60,0x60,
		    0x60,0x60,
		    0x60,0x60,
		    0x60,0x60,
		    0x60,0x60,
		    0x60,0x60,
		    0x60,0x60,
		    0x60,0x60,
		    0x60,0x60,
		    0x60,0x60,
		    0x60,0x60,
		    0x7f,0xe0,
		    0x7f,0xe0,
		    0x00,0x00,
		    0x00,0x00,
		    0x00,0x00};
        static byte[] C93SPHRIB = new byte[]{
		    0x00,
		    0x00,
		    0x7e,
		    0x7e,
		    0x7e,
		    0x7e,
		    0x7e,
		    0x7e,
		    0x7e,
		    0x7e,
		    0x7e,
		    0x7e,
		    0x7e,
		    0x7e,
		    0x00,
		    0x00};
        static byte[] C93SBLB=new byte[]{
		    0x00,
		    0xfe,
		    0xfe,
		    0xc6,
		    0xc6,
		    0xc6,
		    0xc6,
		    0xc6,
		    0xc6,
		    0xc6,
		    0xc6,
		    0xc6,
		    0xc6,
		    0xfe,
		    0xfc,
		    0x00};
        static byte[] CODE93T={
		    //0
		    0x8a,
		    0x00,
		    0xa4,
		    0x00,
		    0xa2,
		    0x00,
		    0xa1,
		    0x00,
		    0x94,
		    0x00,
		    0x92,
		    0x00,
		    0x91,
		    0x00,
		    0xa8,
		    0x00,
		    0x89,
		    0x00,
		    0x85,
		    0x00,
		    0xd4,
		    0x00,
		    0xd2,
		    0x00,
		    0xd1,
		    0x00,
		    0xca,
		    0x00,
		    0xc9,
		    0x00,
		    0xc5,
		    0x00,
		    0xb4,
		    0x00,
		    0xb2,
		    0x00,
		    0xb1,
		    0x00,
		    0x9a,
		    0x00,
		    0x8d,
		    0x00,
		    0xac,
		    0x00,
		    0xa6,
		    0x00,
		    0xa3,
		    0x00,
		    0x96,
		    0x00,
		    0x8b,
		    0x00,
		    0xda,
		    0x00,
		    0xd9,
		    0x00,
		    0xd6,
		    0x00,
		    0xd3,
		    0x00,
		    0xcb,
		    0x00,
		    0xcd,
		    0x00,
		    0xb6,
		    0x00,
		    0xb3,
		    0x00,
		    0x9b,
		    0x00,
		    0x9d,
		    0x00,
		    0x97,
		    0x00,
		    0xea,
		    0x00,
		    0xe9,
		    0x00,
		    0xe5,
		    0x00,
		    0xb7,
		    0x00,
		    0xbb,
		    0x00,
		    0xd7,
		    0x00,
		    0x93,
		    0x00,
		    0xed,
		    0x00,
		    0xeb,
		    0x00,
		    0x99,
		    0x00
	    };
        static byte[] CODE93StarT={
		    0xaf,
		    0x00
	    };
        static byte[] CODE93StopT={
		    0xaf,
		    0x40
	    };
        static byte[] CODE93CnvT={
			//NUL
			0x2c,0x1e,
			//^A
			0x2b,0x0a,
			//^B
			0x2b,0x0b,
			//^C
			0x2b,0x0c,
			//^D
			0x2b,0x0d,
			//^E
			0x2b,0x0e,
			//^F
			0x2b,0x0f,
			//^G
			0x2b,0x10,
			//BS
			0x2b,0x11,
			//TAB
			0x2b,0x12,
			//LF
			0x2b,0x13,
			//^K
			0x2b,0x14,
			//^L
			0x2b,0x15,
			//CR
			0x2b,0x16,
			//^N
			0x2b,0x17,
			//^O
			0x2b,0x18,
			//^P
			0x2b,0x19,
			//^Q
			0x2b,0x1a,
			//^R
			0x2b,0x1b,
			//^S
			0x2b,0x1c,
			//^T
			0x2b,0x1d,
			//^U
			0x2b,0x1e,
			//^V
			0x2b,0x1f,
			//^W
			0x2b,0x20,
			//^X
			0x2b,0x21,
			//^Y
			0x2b,0x22,
			//^Z
			0x2b,0x23,
			//ESC
			0x2c,0x0a,
			//FS
			0x2c,0x0b,
			//GS
			0x2c,0x0c,
			//RS
			0x2c,0x0d,
			//US
			0x2c,0x0e,
			//SP
			0x26,0xff,
			//!
			0x2d,0x0a,
			//"
			0x2d,0x0b,
			//#
			0x2d,0x0c,
			//$
			0x27,0xff,
			//%
			0x2a,0xff,
			//&
			0x2d,0x0f,
			//'
			0x2d,0x10,
			//(
			0x2d,0x11,
			//)
			0x2d,0x12,
			//*
			0x2d,0x13,
			//+
			0x29,0xff,
			//,
			0x2d,0x15,
			//-
			0x24,0xff,
			//.
			0x25,0xff,
			///
			0x28,0xff,
			//0
			0x00,0xff,
			//1
			0x01,0xff,
			//2
			0x02,0xff,
			//3
			0x03,0xff,
			//4
			0x04,0xff,
			//5
			0x05,0xff,
			//6
			0x06,0xff,
			//7
			0x07,0xff,
			//8
			0x08,0xff,
			//9
			0x09,0xff,
			//:
			0x2d,0x23,
			//;
			0x2c,0x0f,
			//<
			0x2c,0x10,
			//=
			0x2c,0x11,
			//>
			0x2c,0x12,
			//?
			0x2c,0x13,
			//@
			0x2c,0x1f,
			//A
			0x0a,0xff,
			//B
			0x0b,0xff,
			//C
			0x0c,0xff,
			//D
			0x0d,0xff,
			//E
			0x0e,0xff,
			//F
			0x0f,0xff,
			//G
			0x10,0xff,
			//H
			0x11,0xff,
			//I
			0x12,0xff,
			//J
			0x13,0xff,
			//K
			0x14,0xff,
			//L
			0x15,0xff,
			//M
			0x16,0xff,
			//N
			0x17,0xff,
			//O
			0x18,0xff,
			//P
			0x19,0xff,
			//Q
			0x1a,0xff,
			//R
			0x1b,0xff,
			//S
			0x1c,0xff,
			//T
			0x1d,0xff,
			//U
			0x1e,0xff,
			//V
			0x1f,0xff,
			//W
			0x20,0xff,
			//X
			0x21,0xff,
			//Y
			0x22,0xff,
			//Z
			0x23,0xff,
			//[
			0x2c,0x14,
			//backslash
			0x2c,0x15,
			//]
			0x2c,0x16,
			//^
			0x2c,0x17,
			//_
			0x2c,0x18,
			//`
			0x2c,0x20,
			//a
			0x2e,0x0a,
			//b
			0x2e,0x0b,
			//c
			0x2e,0x0c,
			//d
			0x2e,0x0d,
			//e
			0x2e,0x0e,
			//f
			0x2e,0x0f,
			//g
			0x2e,0x10,
			//h
			0x2e,0x11,
			//i
			0x2e,0x12,
			//j
			0x2e,0x13,
			//k
			0x2e,0x14,
			//l
			0x2e,0x15,
			//m
			0x2e,0x16,
			//n
			0x2e,0x17,
			//o
			0x2e,0x18,
			//p
			0x2e,0x19,
			//q
			0x2e,0x1a,
			//r
			0x2e,0x1b,
			//s
			0x2e,0x1c,
			//t
			0x2e,0x1d,
			//u
			0x2e,0x1e,
			//v
			0x2e,0x1f,
			//w
			0x2e,0x20,
			//x
			0x2e,0x21,
			//y
			0x2e,0x22,
			//z
			0x2e,0x23,
			//{
			0x2c,0x19,
			//|
			0x2c,0x1a,
			//}
			0x2c,0x1b,
			//~
			0x2c,0x1c,
			//DEL
			0x2c,0x1d
		};
        static byte[] CODE93HriT={
		    0xA0, 0x55,
		    0xA0, 0x41,
		    0xA0, 0x42,
		    0xA0, 0x43,
		    0xA0, 0x44,
		    0xA0, 0x45,
		    0xA0, 0x46,
		    0xA0, 0x47,
		    0xA0, 0x48,
		    0xA0, 0x49,
		    0xA0, 0x4a,
		    0xA0, 0x4b,
		    0xA0, 0x4c,
		    0xA0, 0x4d,
		    0xA0, 0x4e,
		    0xA0, 0x4f,
		    0xA0, 0x50,
		    0xA0, 0x51,
		    0xA0, 0x52,
		    0xA0, 0x53,
		    0xA0, 0x54,
		    0xA0, 0x55,
		    0xA0, 0x56,
		    0xA0, 0x57,
		    0xA0, 0x58,
		    0xA0, 0x59,
		    0xA0, 0x5A,
		    0xA0, 0x41,
		    0xA0, 0x42,
		    0xA0, 0x43,
		    0xA0, 0x44,
		    0xA0, 0x45
	    };
        static byte[] tbl_narr=new byte[]{1,2,3,4};
        static byte[] tbl_wide=new byte[]{3,5,8,10};
        static byte BCD93GT_WAIT3=3;
        static byte BCD93GT_MODU10=10;
        static byte FONT_SIZE=1;
        static byte FONT24_HALF_WIDTH=12;
        static byte FONT16_HALF_WIDTH=8;
        static byte[] Hribuf=new byte[128];
        public static int Hribuf_length=0;
        static byte[] BcdDtbuf=new byte[128];
        static byte[] info_barcode_data=new byte[0x100];
        static byte info_barcode_data_length=0;
        static byte info_conv_length=0;
        static int info_width=0;
        static byte info_hri_f_type=0;
        static byte info_hri_rsp=0;
        static byte info_esc_s_l=0;
        static byte info_esc_s_r=0;
        static byte info_rs_n=0;
        static byte info_jis_cd1=0;

        static ushort BcCd93_CnvCd(ushort DtCnt)
        {
            ushort cnt=0;
            byte bcddata;
            int p,p2,p3;
            p=p2=p3=0;
            for (ushort i = DtCnt; i > 0; i--)
            {
                // Each input byte picks a pair in CODE93CnvT at twice its value. The first entry
                // is always emitted, and the second is emitted only when it is not 0xff. So 'A'
                // gives one code (0x0a), while 'a' gives two codes (0x2e, 0x0a).
                p3=info_barcode_data[p++]*2;
                bcddata=CODE93CnvT[p3++];
                BcdDtbuf[p2++]=bcddata;
                bcddata = CODE93CnvT[p3++];
                cnt++;
                if(bcddata!=0xff)
                {
                    BcdDtbuf[p2++]=bcddata;
                    cnt++;
                }
            }
            // This returns the number of code values written to BcdDtbuf, which can be up to twice
            // the number of input bytes.
            return cnt;
        }

        static void Mojyu47(ushort DtCnt)
        {
            int p;
            ushort loop;
            ushort chk;
            byte chkwgt;
            ushort[] wgt={20,15};
            for(loop=0;loop<2;loop++)
            {
                chk=0;
                chkwgt=1;
                p=DtCnt;
                while(p!=0)
                {
                    p--;
                    // The sum is held in a ushort, so it wraps if the total exceeds 65535 before
                    // the mod 47 is taken.
                    chk+=(ushort)(BcdDtbuf[p]*chkwgt);
                    chkwgt++;
                    if(chkwgt>(byte)wgt[loop])
                        chkwgt=1;
                }
                // BcdDtbuf must have room for DtCnt+2 entries.
                BcdDtbuf[DtCnt]=(byte)(chk%47);
                DtCnt++;
            }
        }
        static ushort BcCd93_CnvHri(ushort DtCnt)
        {
            ushort cnt=0;
            byte hridata;
            int p,p2;
            byte p3;
            p=p2=0;
            // The human-readable line is framed by 0xB0 at both ends.
            hridata=0xB0;//start data
            Hribuf[p2++]=hridata;
            cnt++;
            for(ushort i2 = DtCnt;i2>0;i2--)
            {
                // Control bytes below 0x20 become a two-byte pair taken from CODE93HriT at twice
                // the byte's value. Every pair there starts with 0xA0.
                if(info_barcode_data[p]<0x20)//sp~us mae wa eki mozi
                {
                    hridata=info_barcode_data[p];
                    hridata*=2;
                    p3=CODE93HriT[hridata++];
                    Hribuf[p2++]=p3;
                    cnt++;
                    p3=CODE93HriT[hridata];
                    Hribuf[p2++]=p3;
                    cnt++;
                }
                else
                {
                    // DEL is written as the pair 0xA0, 0x54. Every other printable byte is copied
                    // unchanged.
                    if(info_barcode_data[p]==0x7F)//del
                    {
                        Hribuf[p2++]=0xA0;
                        cnt++;
                        Hribuf[p2++]=0x54;
                        cnt++;
                    }
                    else
                    {
                        Hribuf[p2++]=info_barcode_data[p];
                        cnt++;
                    }
                }
                p++;
            }
            Hribuf[p2++]=0xB0;//end data
            Hribuf_length=p2;
            cnt++;
            return cnt;
        }
        static void BcCd93_HriSp(ushort DtCnt)
        {
            ushort x;
            if(DtCnt==0)
            {
                if(info_hri_f_type==FONT_SIZE)
                {
                    x=(ushort)(info_barcode_data_length*FONT24_HALF_WIDTH);
                }
                else
                {
                    x=(ushort)(info_barcode_data_length*FONT16_HALF_WIDTH);
                }
                // If the text is as wide as the bars or wider, the spacing is set to zero.
                // Otherwise the spare dots are divided over (length+1) gaps. For example, with 10
                // characters and 40 spare dots, there are 3 dots per gap and (40%11)/2 = 3 dots of
                // left margin.
                if(x>=info_width)
                {
                    info_hri_rsp=0;
                    info_esc_s_l=0;
                }
                else
                {
                    x=(ushort)(info_width-x);
                    info_hri_rsp=(byte)(x/(info_barcode_data_length+2-1));
                    info_esc_s_l=(byte)((x%(info_barcode_data_length+2-1))/2);
                }
                info_esc_s_r=info_hri_rsp;
            }
            else
            {
                info_esc_s_l=0;
                if(info_jis_cd1==0xa0)
                {
                    info_esc_s_r=0;
                }
                else
                {
                    info_esc_s_r=info_hri_rsp;
                }
            }
        }
        static bool BcCd93_Check(string str)
        {
                if(str.Length==0){
                    //no_data
                    return false;
                }
                // The array is cleared so that stale bytes from a previous call do not remain.
                Array.Clear(info_barcode_data,0,info_barcode_data.Length);
                int inpp=0;
                int codes=0;
                info_barcode_data_length=(byte)inpp;
                for(int i = 0; i < str.Length; i++)
                {
                    // Only characters below 0x80 are stored, so the byte cast keeps the value
                    // whole.
                    byte inp = (byte)str[i];
                    if(str[i]>=0x80)
                    {
                        return false;
                    }
                    info_barcode_data[inpp++]=inp;
                    // A character takes one or two codes (see BcCd93_CnvCd). With the two check
                    // values they must fit BcdDtbuf, which also keeps the text within Hribuf and
                    // the byte length.
                    codes+=(CODE93CnvT[inp*2+1]!=0xff)?2:1;
                    if(codes+2>BcdDtbuf.Length)
                    {
                        return false;
                    }
                }
                info_barcode_data_length=(byte)inpp;
                return true;
        }
        static void BcCd93_Inz(string str)
        {
            ushort DtCnt=BcCd93_CnvCd(info_barcode_data_length);
            Mojyu47(DtCnt);
            // The count now includes the two check values.
            DtCnt+=2;
            BcCd93_CnvHri(info_barcode_data_length);
            info_conv_length=(byte)DtCnt;
            // The width in modules is 9 per code, plus 9 more, plus the 10 set in BCD93GT_MODU10,
            // multiplied by the bar width. For example, 5 codes at width 2 give (45+9+10)*2 = 128.
            info_width=(DtCnt*9)+9+BCD93GT_MODU10;
            info_width*=BarcodeDataJan.info_len;
        }
        static void BcCd93_Edit(ref byte[] bit_arry, ref int loc_x)
        {
            BarcodeDataJan.BcJan_PtnEdit(CODE93StarT[0],8,ref bit_arry, ref loc_x);
            BarcodeDataJan.BcJan_PtnEdit(CODE93StarT[1],1,ref bit_arry, ref loc_x);
            for(ushort i2=0;i2<info_conv_length;i2++)
            {
                // Each code value indexes CODE93T in byte pairs, so values 0 to 46 are valid.
                BarcodeDataJan.BcJan_PtnEdit(CODE93T[BcdDtbuf[i2] * 2],8,ref bit_arry, ref loc_x);
                BarcodeDataJan.BcJan_PtnEdit(CODE93T[BcdDtbuf[i2] * 2 + 1],1,ref bit_arry, ref loc_x);
            }
            BarcodeDataJan.BcJan_PtnEdit(CODE93StopT[0],8,ref bit_arry, ref loc_x);
            BarcodeDataJan.BcJan_PtnEdit(CODE93StopT[1],2,ref bit_arry, ref loc_x);

        }
        public static bool barcode_cd93(int width, string cd93_str,ref byte[] bit_arry, ref int loc_x)
        {
            if (width<1 || width>4)
            {
                return false;
            }
            // info_rs_n is zeroed here. BcCd93_Check does not append it to the data: as a data
            // byte it would map to the pair 0x2c, 0x1e (%U, NUL) and be encoded after the text.
            info_rs_n=0;  
            BarcodeDataJan.info_len=BarcodeDataJan.tbl_bar_width[width-1];
            if (false == BcCd93_Check(cd93_str))
            {
                return false;
            }
            
            BcCd93_Inz(cd93_str);
            //*********************//

            BcCd93_Edit(ref bit_arry, ref loc_x);
            //*********************//

            return true;
        }

    }
}
