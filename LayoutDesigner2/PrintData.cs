/*
 * Sends printer data through the winspool spooler and builds the page data that is sent. PageBytes
 * is the shared producer: it wraps the raster from PageRaster (which redraws the page via
 * ViewData.PlotData) in the start and end commands of the document macro, chosen from the table
 * matching isDATECS. SendBytesToPrinter writes any byte array as one RAW job. GetStatus pairs it
 * with SelectData's raw read to obtain a one-byte reply. The file and bitmap exports reuse the
 * same raster, so saved output matches what would be printed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace LayoutDesigner2
{
    /// <summary>
    /// ﾌﾟﾘﾝﾀ出力(ｽﾌﾟｰﾗ API で RAW ﾃﾞｰﾀを送る)と印刷ﾃﾞｰﾀ作成
    /// </summary>
    public static class PrintData
    {
        //---------------------
        // winspool.drv
        //---------------------
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public class DOC_INFO_1
        {
            [MarshalAs(UnmanagedType.LPStr)] public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)] public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)] public string pDatatype;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct PRINTER_INFO_2
        {
            [MarshalAs(UnmanagedType.LPStr)] public string pServerName;
            [MarshalAs(UnmanagedType.LPStr)] public string pPrinterName;
            [MarshalAs(UnmanagedType.LPStr)] public string pShareName;
            [MarshalAs(UnmanagedType.LPStr)] public string pPortName;
            [MarshalAs(UnmanagedType.LPStr)] public string pDriverName;
            [MarshalAs(UnmanagedType.LPStr)] public string pComment;
            [MarshalAs(UnmanagedType.LPStr)] public string pLocation;
            public IntPtr pDevMode;
            [MarshalAs(UnmanagedType.LPStr)] public string pSepFile;
            [MarshalAs(UnmanagedType.LPStr)] public string pPrintProcessor;
            [MarshalAs(UnmanagedType.LPStr)] public string pDatatype;
            [MarshalAs(UnmanagedType.LPStr)] public string pParameters;
            public IntPtr pSecurityDescriptor;
            public uint Attributes;
            public uint Priority;
            public uint DefaultPriority;
            public uint StartTime;
            public uint UntilTime;
            public uint Status;
            public uint cJobs;
            public uint AveragePPM;
        }

        /// <summary>
        /// The ANSI entry points are bound explicitly, matching the LPStr marshalling used in
        /// DOC_INFO_1 and PRINTER_INFO_2.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "OpenPrinterA", CharSet = CharSet.Ansi, SetLastError = true)]
        static extern bool OpenPrinter(string szPrinter, out IntPtr hPrinter, IntPtr pd);
        [DllImport("winspool.drv", EntryPoint = "ClosePrinter", SetLastError = true)]
        static extern bool ClosePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterA", CharSet = CharSet.Ansi, SetLastError = true)]
        static extern int StartDocPrinter(IntPtr hPrinter, int level, [In] DOC_INFO_1 di);
        [DllImport("winspool.drv", EntryPoint = "EndDocPrinter", SetLastError = true)]
        static extern bool EndDocPrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", EntryPoint = "StartPagePrinter", SetLastError = true)]
        static extern bool StartPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", EntryPoint = "EndPagePrinter", SetLastError = true)]
        static extern bool EndPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", EntryPoint = "WritePrinter", SetLastError = true)]
        static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, int dwCount, out int dwWritten);
        [DllImport("winspool.drv", EntryPoint = "GetPrinterA", CharSet = CharSet.Ansi, SetLastError = true)]
        static extern bool GetPrinter(IntPtr hPrinter, int dwLevel, IntPtr pPrinter, int cbBuf, out int pcbNeeded);

        /// <summary>
        /// ﾌﾟﾘﾝﾀ情報(ﾚﾍﾞﾙ2)取得、失敗時は例外
        /// </summary>
        public static PRINTER_INFO_2 GetPrinterInfo(string printerName)
        {
            IntPtr hPrinter;
            // No handle is opened on failure, so the exception is thrown before the try block and
            // nothing needs closing.
            if (!OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            IntPtr p = IntPtr.Zero;
            try
            {
                int needed;
                // The first call passes no buffer only to learn the needed size; its return value
                // is ignored on purpose.
                GetPrinter(hPrinter, 2, IntPtr.Zero, 0, out needed);
                p = Marshal.AllocHGlobal(needed);
                if (!GetPrinter(hPrinter, 2, p, needed, out needed))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }
                // PtrToStructure turns the string pointers into managed strings, so the returned
                // struct stays usable after the buffer is freed in finally.
                return (PRINTER_INFO_2)Marshal.PtrToStructure(p, typeof(PRINTER_INFO_2));
            }
            finally
            {
                // The finally block frees the buffer and closes the handle on both the return path
                // and the throw path.
                if (p != IntPtr.Zero) Marshal.FreeHGlobal(p);
                ClosePrinter(hPrinter);
            }
        }

        /// <summary>
        /// ﾎﾟｰﾄ名取得(取得できないときは null)
        /// </summary>
        public static string GetPortName(string printerName)
        {
            // Any failure from GetPrinterInfo, such as an unknown printer name, is turned into
            // null instead of an exception.
            try
            {
                return GetPrinterInfo(printerName).pPortName;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// RAW ﾃﾞｰﾀを1ｼﾞｮﾌﾞでﾌﾟﾘﾝﾀに送る
        /// </summary>
        public static bool SendBytesToPrinter(string printerName, byte[] bytes, Int32 count)
        {
            IntPtr hPrinter;
            int written = 0;
            bool ret = false;
            // pOutputFile is left null so the job goes to the printer's port rather than to a
            // file.
            DOC_INFO_1 di = new DOC_INFO_1();
            di.pDocName = "LayoutDesigner2";
            // The RAW data type makes the spooler pass the bytes through without the driver
            // rendering them.
            di.pDatatype = "RAW";

            if (OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
            {
                if (StartDocPrinter(hPrinter, 1, di) > 0)
                {
                    if (StartPagePrinter(hPrinter))
                    {
                        // At least one byte is allocated, so a zero count still gets a valid
                        // buffer.
                        IntPtr p = Marshal.AllocHGlobal(Math.Max(count, 1));
                        Marshal.Copy(bytes, 0, p, count);
                        ret = WritePrinter(hPrinter, p, count, out written);
                        Marshal.FreeHGlobal(p);
                        EndPagePrinter(hPrinter);
                    }
                    EndDocPrinter(hPrinter);
                }
                ClosePrinter(hPrinter);
            }
            // The method succeeds only if WritePrinter reports success and every byte was written.
            // A failure at any open or start step leaves ret false, and each step that did succeed
            // is undone in reverse order.
            return ret && written == count;
        }

        /// <summary>
        /// ｽﾃｰﾀｽ要求(1B 76)を送り、応答の1ﾊﾞｲﾄを読む
        /// </summary>
        public static bool GetStatus(string printerName, out byte status)
        {
            byte[] request = { 0x1B, 0x76 };
            byte[] read_data = new byte[256];
            int length = 0;

            status = 0;
            // Old raw data is cleared before sending, so the byte read below comes from this
            // request's reply.
            SelectData.ClearRawData();
            if (!SendBytesToPrinter(printerName, request, request.Length))
            {
                return false;
            }
            // The read is retried up to USB_READ_COUNT times with USB_READ_DELAY between tries.
            // The first read that returns at least one byte wins, and only byte 0 is kept.
            for (int i = 0; i < SelectData.USB_READ_COUNT; i++)
            {
                // length is passed by ref and may be shortened by the read, so it is reset to the
                // full buffer size on every try.
                length = read_data.Length;
                if (SelectData.ReadRawData(printerName, read_data, ref length) && length > 0)
                {
                    status = read_data[0];
                    return true;
                }
                DelayData.Delay(SelectData.USB_READ_DELAY);
            }
            // After the last failed try the pending read is cancelled and status stays 0.
            SelectData.ReadCancel(printerName);
            return false;
        }

        /// <summary>
        /// 使用ﾌﾟﾘﾝﾀ(UsePrinterName)が使えるか確認する
        /// </summary>
        public static bool PrinterCheck()
        {
            bool installed = false;
            // The loop compares exact names, so a difference in case counts as not installed.
            foreach (string tName in PrinterSettings.InstalledPrinters)
            {
                if (tName == GlobalData.UsePrinterName)
                {
                    installed = true;
                }
            }
            // The || short-circuits, so CheckPrinterOnline is called only for a non-empty name
            // that is installed.
            if (GlobalData.UsePrinterName == "" || !installed || !SelectData.CheckPrinterOnline(GlobalData.UsePrinterName))
            {
                DialogCommon.ShowError("プリンタがオフラインか、見つかりません。", "The printer is offline or not found.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// ｽﾀﾝﾄﾞｱﾛｰﾝﾓｰﾄﾞﾏｸﾛをﾌﾟﾘﾝﾀに登録する
        /// 登録ｺﾏﾝﾄﾞはｺｰﾄﾞに無いため、standalone_macro.dat と同じ並びで送る(ここだけを置き換える):
        /// [番号:1][表示文字列:16(Shift_JIS、0埋め)][初期値(ASCII)+00][長さ:2(LE)][本体]
        /// </summary>
        public static void SendStandaloneModeMacroToPrinter(string printerName, int slotNo, string displayText, string initialValue, byte[] data, int length)
        {
            MemoryStream ms = new MemoryStream();
            byte[] display = new byte[16];
            // Characters outside Shift_JIS are encoded by the encoder's fallback, not rejected.
            byte[] text = Encoding.GetEncoding("Shift_JIS").GetBytes(displayText);
            // Longer text is cut to 16 bytes and shorter text leaves zero padding. A cut can split
            // a two-byte character.
            Array.Copy(text, display, Math.Min(text.Length, display.Length));
            // An empty initial value is sent as "1".
            byte[] init = Encoding.ASCII.GetBytes(initialValue != "" ? initialValue : "1");

            ms.WriteByte((byte)slotNo);
            ms.Write(display, 0, display.Length);
            ms.Write(init, 0, init.Length);
            ms.WriteByte(0);
            // The length goes low byte first: a length of 300 is written as 0x2C then 0x01. Values
            // above 65535 lose their upper bits.
            ms.WriteByte((byte)(length & 0xff));
            ms.WriteByte((byte)((length >> 8) & 0xff));
            ms.Write(data, 0, length);

            byte[] job = ms.ToArray();
            // The whole record goes out as one RAW job; the send result is not checked.
            SendBytesToPrinter(printerName, job, job.Length);
        }

        /// <summary>
        /// 1ﾍﾟｰｼﾞ分の印刷ﾃﾞｰﾀをﾌｧｲﾙに保存する
        /// </summary>
        public static void SendImageToFile(string fileName)
        {
            File.WriteAllBytes(fileName, PageBytes());
        }

        /// <summary>
        /// 印刷ｲﾒｰｼﾞ(ﾍﾟｰｼﾞのﾄﾞｯﾄｻｲｽﾞ、白黒)を BMP で保存する
        /// </summary>
        public static void SendImageToBitmap(string fileName)
        {
            int width, height;
            byte[] raster = PageRaster(out width, out height);
            // Each raster row is padded to whole bytes: a width of 100 dots gives (100 + 7) / 8 =
            // 13 bytes.
            int row = (width + 7) / 8;
            using (Bitmap bmp = new Bitmap(width, height, PixelFormat.Format1bppIndexed))
            {
                // 1bpp の既定ﾊﾟﾚｯﾄは 0:黒、1:白(ﾗｽﾀは 1:黒)
                BitmapData bd = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);
                byte[] line = new byte[row];
                for (int y = 0; y < height; y++)
                {
                    for (int i = 0; i < row; i++)
                    {
                        // The raster uses 1 for black and the palette uses 0 for black, so each
                        // byte is inverted: 0x80 becomes 0x7F.
                        line[i] = (byte)~raster[y * row + i];
                    }
                    // Only row bytes are copied into each line; the rest of the bitmap's Stride is
                    // padding and is not written.
                    Marshal.Copy(line, 0, bd.Scan0 + y * bd.Stride, row);
                }
                bmp.UnlockBits(bd);
                bmp.Save(fileName, ImageFormat.Bmp);
            }
        }

        /// <summary>
        /// ﾌﾟﾘﾝﾀ種別が DATECS(BL2-58、BLM-80)か
        /// </summary>
        public static bool isDATECS()
        {
            // Only these two printer types count; every other index uses the SANEI tables.
            return GlobalData.HeaderInfo.Printer == (int)StructData.SopHeader.PrinterType.BL2_58
                || GlobalData.HeaderInfo.Printer == (int)StructData.SopHeader.PrinterType.BLM_80;
        }

        /// <summary>
        /// 1ﾍﾟｰｼﾞ分の印刷ﾃﾞｰﾀ: ﾏｸﾛ開始ｺﾏﾝﾄﾞ、ﾍﾟｰｼﾞのﾗｽﾀ(GS v 0)、ﾏｸﾛ終了ｺﾏﾝﾄﾞ
        /// 印刷と RAW ﾃﾞｰﾀ保存で共通
        /// </summary>
        public static byte[] PageBytes()
        {
            MemoryStream ms = new MemoryStream();
            ArrayList start = null;
            ArrayList end = null;
            uint start_num = 0;
            uint end_num = 0;
            int width, height;

            // With no macro name, or a name that is not found, start and end stay null with zero
            // counts, and WriteMacro writes nothing from its table.
            string macro_name = EditData2.MacroNameGet();
            object get_item = new object();
            if (macro_name != "" && EditData2.get_item_object(macro_name, ref get_item))
            {
                StructData.SOP_OBJECT_MACRO macro = (StructData.SOP_OBJECT_MACRO)((StructData.StorageObjectItem)get_item).variable_data;
                start = (ArrayList)macro.StartCommand;
                start_num = macro.StartCommandNumber;
                end = (ArrayList)macro.EndCommand;
                end_num = macro.EndCommandNumber;
            }

            bool datecs = isDATECS();
            // The document's start commands come first, with codes taken from the table for the
            // current printer's command set.
            WriteMacro(ms, start, start_num, datecs ? GlobalData.PageStart_DATECS : GlobalData.PageStart_SANEI);

            byte[] raster = PageRaster(out width, out height);
            int row = (width + 7) / 8;
            // The header carries the byte width and the height in dots, each low byte first. For
            // 13 bytes by 300 rows the last four bytes are 0x0D, 0x00, 0x2C, 0x01.
            ms.Write(new byte[] { 0x1D, 0x76, 0x30, 0x00, (byte)(row & 0xff), (byte)(row >> 8), (byte)(height & 0xff), (byte)(height >> 8) }, 0, 8);
            ms.Write(raster, 0, raster.Length);

            // The end commands follow the raster and use the same table choice as the start
            // commands.
            WriteMacro(ms, end, end_num, datecs ? GlobalData.PageEnd_DATECS : GlobalData.PageEnd_SANEI);
            return ms.ToArray();
        }

        /// <summary>
        /// ｺｰﾄﾞは表から CommandId で取り、ﾊﾟﾗﾒｰﾀは MacroForm と同じく Command の末尾2文字
        /// </summary>
        static void WriteMacro(MemoryStream ms, ArrayList list, uint count, StructData._DocMacroList[] table)
        {
            // count comes from the macro record, not from list.Count, so the list must hold at
            // least that many entries.
            for (int i = 0; i < count; i++)
            {
                StructData.DocMacro dm = (StructData.DocMacro)list[i];
                string code = table[dm.CommandId].code;
                if (table[dm.CommandId].num > 0)
                {
                    // When the table entry takes a parameter, the last two characters of Command
                    // are appended as one more hex byte.
                    code = code + dm.Command.Substring(dm.Command.Length - 2, 2);
                }
                // The code string is read as hex pairs: "AB12" writes 0xAB then 0x12. An odd
                // length or a non-hex pair makes Substring or Parse throw.
                for (int k = 0; k < code.Length; k = k + 2)
                {
                    ms.WriteByte((byte)int.Parse(code.Substring(k, 2), System.Globalization.NumberStyles.HexNumber));
                }
            }
        }

        /// <summary>
        /// ﾍﾟｰｼﾞを描き(ViewData.PlotData → EditInfo.edit_bitmap、1ﾄﾞｯﾄ=1ﾋﾟｸｾﾙ、選択枠なし)、
        /// 1ﾄﾞｯﾄ1ﾋﾞｯﾄ(1:黒、左端が MSB)の行の並びにする
        /// </summary>
        static byte[] PageRaster(out int width, out int height)
        {
            width = (int)GlobalData.HeaderInfo.PageWidth;
            height = (int)GlobalData.HeaderInfo.PageHeight;
            int row = (width + 7) / 8;
            byte[] raster = new byte[row * height];

            // The page is redrawn first, so the raster reflects current data and not a stale
            // bitmap.
            ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
            Bitmap page = GlobalData.EditInfo.edit_bitmap;
            // Without a bitmap the all-zero raster is returned, which prints as a blank page of
            // the full size.
            if (page == null)
            {
                return raster;
            }

            // Only the overlap of the page size and the bitmap is scanned; dots outside it stay
            // white.
            int w = Math.Min(width, page.Width);
            int h = Math.Min(height, page.Height);
            // LockBits delivers 32bpp ARGB whatever the bitmap's own format, so each pixel is read
            // as one int.
            BitmapData bd = page.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            int[] pixels = new int[w];
            for (int y = 0; y < h; y++)
            {
                Marshal.Copy(bd.Scan0 + y * bd.Stride, pixels, 0, w);
                for (int x = 0; x < w; x++)
                {
                    Color c = Color.FromArgb(pixels[x]);
                    // A pixel is black when it is at least half opaque and its weighted brightness
                    // is below half. Pure black (0,0,0) scores 0 and prints; mid-grey
                    // (128,128,128) scores exactly 128000 and stays white.
                    if (c.A >= 128 && (c.R * 299 + c.G * 587 + c.B * 114) < 128000)
                    {
                        // The leftmost dot of each byte is the top bit: x = 10 sets 0x20 in byte 1
                        // of its row.
                        raster[y * row + x / 8] |= (byte)(0x80 >> (x % 8));
                    }
                }
            }
            page.UnlockBits(bd);
            return raster;
        }
    }
}
