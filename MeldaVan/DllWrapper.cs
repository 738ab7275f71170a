/*
 * Declares the native entry points used to build two-dimensional symbols and to read printer
 * response data. Each encode function takes its symbol options as integers, plus the input bytes
 * and their length, and returns an IntPtr. Free_2dCode takes an IntPtr of that kind. The raw-data
 * functions take a printer name and report their outcome as a bool. Every declaration uses cdecl,
 * ANSI string marshalling and SetLastError, so Marshal.GetLastWin32Error can be read right after a
 * call.
 */
using System;
using System.Runtime.InteropServices;

namespace MeldaVan
{
    internal class DllWrapper
    {
        /// <summary>
        /// ArrayNums is passed by reference, so the native side can write a value back. DataBuff is
        /// passed as a pointer to its first element for the duration of the call.
        /// </summary>
        [DllImport(@"2d_Code_Dll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr Encode_QrCode(
				int _sSymbolType,//QRコードのタイプです。MicroまたはNormalが指定できます。
                int _sSymbolSize,//QRコードのサイズです。1～31(ｺﾝﾊﾟｸﾄ) ,0～31(ﾉｰﾏﾙ) が設定可能です
                int _sECCLevel,//QRコードの誤り訂正レベルを指定します。
                  //F(Failsafe mode)、L、M、Q、Hが指定可能です。
                int _sIndustrialStandard,//仕向地（工業規格）を指定します＊１
                int _ucApplicationIndicator0,//設定値１
                int _ucApplicationIndicator1,//設定値２
                int _sQRCodeMaskNo,//QRコードのマスキングパターンを指定します
                                 //使用するマスクパターンはユーザで指定する ユーザが指定した値を
                                 //直接使用する自動選択(既定)
                                 //を指定すると自動選択したマスクパターンを使用する
                                 //自動計算により使用するマスクパターンを決定する
                int _sEncodeMode,//入力データの種別を指定します＊２
                                 //Auto(自動識別)、Numeric(数字）、Alphabet（アルファベット）
                                 //、Kanji（シフトＪＩＳ）などが指定可能です。
                int _sAppend,//AppendAppend：複数記号リンクデータ挿入を指定
                int _lAppendBlocks,//複数記号リンクデータ挿入数（1～16個）を指定
                byte[] DataBuff, //入力バッファークラスを指定します
                int Length,
                ref int ArrayNums);
        /// <summary>
        /// The byte[] arguments are passed as pointers to their data, and SizeX and SizeY are
        /// passed by reference so values can be written back. _fAspectRatio is passed as a 32-bit
        /// float.
        /// </summary>
        [DllImport(@"2d_Code_Dll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr Encode_Pdf417(int _bSymbology,// ＰＤＦ４１７を指定します
                                    //1:PDF417 2:MicroPDF417を使用します。
                                    //0:PDF417。1:拡張PDF417、2:MicroPDF417
                int _sSymbolType,//シンボリックオプションタイプを指定します。
                int _sEncodeMode,//エンコードモードを指定します。
                //入力データの種別を指定します。
                //Auto(自動識別)、Numeric(数字）、Alphabet（アルファベット）、Kanji（シフトＪＩＳ）などが指定可能です。
                int _sECCLevel,//誤り訂正レベルを指定します。
                //0-8を設定してください。（0:最小、8:無限）値が大きくなるほど
                //符号長も長くなります。
                //シンボルの大きさを手動で設定する場合は必ずレベルを手動設定に
                //してください。既定値である自動設定の場合はシンボルの大きさによって
                //誤り訂正レベルが変更されます。
                int _sECCPercent,//誤り訂正割合を指定します。
                //1～90 ％の範囲で設定します。
                int _sSymbolSizeX,//シンボルの横のサイズを指定します。
                //Microの場合 1～4 ※集合式のみ
                //NORMAL 3～30 ※集合式、連結式共通
                int _sSymbolSizeY,//シンボルの縦のサイズを指定する
                //※連結式(MicroPDF417を除く)のみ（1～90）
                float _fAspectRatio,//シンボルの縦横比を指定する
                //Micro：ー  連結式NORMAL:1～10、2～5（推奨値）MicroPDF417:ー 集合式：ー
                int _sIndustrialStandard,//仕向地（工業規格）を指定します
                int _sAppend,//複数記号リンクデータの挿入を指定します
				int _lAppendBlocks,//複数記号リンクデータ挿入数を指定します
				byte[] _cAddressee,//送信先自治体コード第1バイト
				int _bChecksum,//送信先自治体コードの１桁目
				byte[] _cFileID,//ファイル情報記号群を指定します

				byte[] _cFileName,//ファイル名を取り込みます。
                //ファイル名は、ファイル属定数（ＥＯＦ）を含めないで27文字以下にしてください。
                //27文字を超過した文字列を取り込んだ場合、28文字目以降は
                //現在登録されているファイル名の情報群が採用されます。
                //すなわち、新規にファイル情報群が書き込まれることはありません。
                int _bFileSize,//ファイルサイズを取り込むことを指定します。
                int _bSegmentCount,//セグメント番号を指定します。
				byte[] _cSender,//送信者情報群（住所）を指定します。

                int _bTimeStamp,//送信年月日の情報を取り込むことを指定します。
				byte[] DataBuff,//入力バッファークラスを指定します。
				int Length,
                ref int SizeX,
                ref int SizeY
                );
        /// <summary>
        /// _usFileID is passed as a 16-bit unsigned value, and SizeX and SizeY are passed by
        /// reference, as in Encode_Pdf417.
        /// </summary>
        [DllImport(@"2d_Code_Dll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr Encode_DataMatrix(
				int _sSymbolType,//シンボルのタイプです。
				int _sSymbolSizeX,//2 シンボルのドット数
				int _sSymbolSizeY,//3 シンボルのドット数
				int _sEncodeMode,//4 データのエンコードモードです。
				int _sAppend,//5 複数記号リンクデータ挿入を指定します。
				int _lAppendBlocks,//6 複数記号リンクデータ挿入数を指定します。
				ushort _usFileID,//7 File Identifier

				byte[] DataBuff,//8入力バッファークラス
				int Length,
                ref int SizeX,
                ref int SizeY);
        /// <summary>
        /// Unlike the other encoders, this one returns no sizes through reference parameters.
        /// Service class, country code and postal code are passed as byte arrays.
        /// </summary>
        [DllImport(@"2d_Code_Dll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr Encode_MaxiCode(
			int _sSymbolType,

			byte[] _cServiceClass,
			byte[] _cCountryCode,
			byte[] _cPostalCode,
			int _sAppend,//複数記号リンクデータ挿入を指定します
			int _lAppendBlocks,//複数記号リンクデータ挿入数（1～16個）を指定します
			byte[] DataBuff,//入力バッファークラスを指定します
			int Length);
        /// <summary>
        /// The IntPtr is passed by value, so the caller's variable still holds the same address
        /// after the call.
        /// </summary>
        [DllImport(@"2d_Code_Dll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void Free_2dCode(IntPtr po);

        /// <summary>
        /// プリンタからの応答データ(読み戻し)を扱うDLL
        /// </summary>
        public const string RAW_DATA_DLL = @"RawData_Dll.dll";
        /// <summary>
        /// With no MarshalAs attribute, the bool return is marshalled as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport(RAW_DATA_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool InitRawData();
        [DllImport(RAW_DATA_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool ClearRawData();
        /// <summary>
        /// The caller supplies the memory behind buffer. length is passed by reference, so the
        /// native side can read and update it. printerName is marshalled as an ANSI string.
        /// </summary>
        [DllImport(RAW_DATA_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool ReadRawData(string printerName, IntPtr buffer, ref int length);
        /// <summary>
        /// Takes only the ANSI-marshalled printer name and reports its outcome as a bool.
        /// </summary>
        [DllImport(RAW_DATA_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool ReadCancel(string printerName);
    }
}
