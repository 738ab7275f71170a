/*
 * Reads and writes the layout editor's binary document format and several side files, moving data
 * between disk and the shared GlobalData state. ConvertFromSop reads a fixed header, then
 * ObjectNum records, then two string lists. Each record is an object header followed by a body
 * that depends on its type. ConvertToSop writes the same sequence from GlobalData.ObjectAllList,
 * so each Get/Set pair must agree field by field in order and width. Those helpers share one
 * FileStream, each wrapping it in a fresh little-endian BinaryReader or BinaryWriter and turning
 * exceptions into false. Settings, standalone macro and image files use their own simpler formats.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace LayoutDesigner2
{
    /// <summary>
    /// The class has no fields. Besides the constructor, only FileLoad, FileSave and OverWrite are
    /// instance members, and all three act on GlobalData and the file system. Any instance
    /// therefore behaves like any other.
    /// </summary>
    class FileData
    {
        public FileData()
        {
        }

        /// <summary>
        /// Reads two bytes at off as a big-endian value, the opposite byte order to the
        /// BinaryReader used elsewhere in this class. For example, bytes 0x12 then 0x34 give
        /// 0x1234. The caller must keep off + 1 inside data, or indexing throws.
        /// </summary>
        static ushort Swap16(byte[] data, int off)
        {
            return (ushort)(((data[off]) << 8) | (data[off + 1]));
        }

        /// <summary>
        /// Same big-endian assembly over four bytes: 0x01, 0x02, 0x03, 0x04 give 0x01020304. A
        /// first byte of 0x80 or more lands in the int's sign bit. Under the default unchecked
        /// arithmetic, the uint cast keeps the bit pattern, so such inputs yield values above
        /// 0x7FFFFFFF.
        /// </summary>
        static uint Swap32(byte[] data, int off)
        {
            return (uint)(((data[off]) << 24) | ((data[off + 1]) << 16) |
                            ((data[off + 2]) << 8) | (data[off + 3]));
        }

        /// <summary>
        /// Writes bin high byte first at po and advances po by two through the ref. Back-to-back
        /// calls therefore lay fields end to end; 0x1234 stores 0x12 then 0x34.
        /// </summary>
        static void SetSwap16(ushort bin, ref byte[] data, ref int po)
        {
            data[po++] = (byte)((bin >> 8) & 0xff);
            data[po++] = (byte)(bin & 0xff);
        }

        /// <summary>
        /// Four-byte big-endian counterpart: 0x01020304 stores 01, 02, 03, 04 and leaves po four
        /// higher. data needs four free bytes from po.
        /// </summary>
        static void SetSwap32(uint bin, ref byte[] data, ref int po)
        {
            data[po++] = (byte)((bin >> 24) & 0xff);
            data[po++] = (byte)((bin >> 16) & 0xff);
            data[po++] = (byte)((bin >> 8) & 0xff);
            data[po++] = (byte)(bin & 0xff);
        }

        /// <summary>
        /// Fills header straight from the first Marshal.SizeOf(header) bytes of the file by letting
        /// the marshaller map a raw buffer onto the struct. The result therefore depends on the
        /// struct's declared layout, not on the field-by-field order that SopHeaderGet uses. An
        /// open failure, such as a missing file or another handle conflicting with FileShare.None,
        /// yields false and leaves header unchanged.
        /// </summary>
        private static bool SopHeaderRead(string filePath, ref StructData.SOP_HEADER header)
        {
            try
            {
                using (var fs = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    int size = Marshal.SizeOf(header);
                    byte[] bytes = new byte[size];
                    // For a file shorter than the struct, Read returns fewer bytes than asked. The
                    // unread tail of the zero-initialised buffer then maps to zero-valued fields.
                    fs.Read(bytes, 0, size);
                    // Pinning keeps the garbage collector from moving the array while its raw
                    // address is handed to PtrToStructure.
                    GCHandle gch = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                    header = (StructData.SOP_HEADER)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(StructData.SOP_HEADER));
                    gch.Free();
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This saves over the current file name and then sets saved_flg when the save succeeded.
        /// </summary>
        public void OverWrite()
        {
            GlobalData.EditInfo.saved_flg = FileSave(GlobalData.EditInfo.file_name);
        }

        /// <summary>
        /// Replaces the whole in-memory document with the file's contents and then redraws the edit
        /// view. The bool from ConvertFromSop is not passed on, and the method returns -1 on every
        /// path that reaches its end. A missing file makes the FileStream constructor throw, and
        /// nothing here catches it.
        /// </summary>
        public int FileLoad(string file)
        {
            FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read);
            ConvertFromSop(fs);
            fs.Dispose();
            // Plotting runs after the stream is released, so the redraw sees whatever
            // ConvertFromSop left in GlobalData. That includes a partly filled object list when
            // the load stopped early.
            ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
            return -1;
        }

        /// <summary>
        /// CreateNew throws when the file already exists, and the catch then reopens it with
        /// Truncate, which empties the existing file. An error in that second open is not caught
        /// and reaches the caller.
        /// </summary>
        public bool FileSave(string file)
        {
            FileStream fs;

            try
            {
                fs = new FileStream(file, FileMode.CreateNew, FileAccess.Write);
            }
            catch
            {
                fs = new FileStream(file, FileMode.Truncate, FileAccess.Write);
            }

            bool ret = ConvertToSop(fs);

            // Disposing the stream flushes FileStream's internal buffer, so the bytes written by
            // ConvertToSop are complete on disk only after this call.
            fs.Dispose();
            return ret;
        }


        /// <summary>
        /// Reads the header field by field in little-endian order, exactly as SopHeaderSet writes
        /// it. Each Read call fixes that field's width, so the two methods must be changed
        /// together.
        /// </summary>
        private static bool SopHeaderGet(ref StructData.SOP_HEADER header, FileStream fs)
        {
            // The reader is not disposed because disposing a BinaryReader closes its stream.
            // ConvertFromSop still needs fs, positioned right after these bytes, for the object
            // records.
            BinaryReader reader = new BinaryReader(fs);

            // A stream too short for even the first four bytes fails here. HeaderSize is stored
            // but not used to skip ahead, so the following reads start right after it.
            try
            {
                //headerSize
                header.HeaderSize = reader.ReadUInt32();
            }
            catch
            {
                return false;
            }

            try
            {
                //			Header Information
                header.MagicNumber = reader.ReadUInt32();       // +04 : Magic Number
                header.MajorVersion = reader.ReadUInt32();      // +08 : Major Version
                header.MinorVersion = reader.ReadUInt32();      // +12 : Minor Version
                header.Printer = reader.ReadUInt16();           // +16 : プリンタ
                header.BeforeImagePrint = reader.ReadByte();    // +18 : 印刷前の画像を印刷するか
                header.AfterImagePrint = reader.ReadByte();     // +19 : 印刷後の画像を印刷するか
                header.Zoom = reader.ReadUInt16();              // +20 : 表示倍率
                header.BeforeDensity = reader.ReadByte();       // +22 : 印刷前の画像濃度		(0-127)
                header.AfterDensity = reader.ReadByte();        // +23 : 印刷後の画像濃度		(0-127)
                header.Grid = reader.ReadUInt32();              // +24 : グリッドマスク(yes/no)
                header.GridUnit = reader.ReadUInt32();          // +28 : mmかdotか
                header.GridAlign = reader.ReadUInt32();         // +32
                header.PageWidth = reader.ReadUInt32();         // +36 : ページの横幅
                header.PageHeight = reader.ReadUInt32();        // +40 : ページの長さ
                header.MarginTop = reader.ReadUInt32();         // +44 : マージン
                header.MarginBottom = reader.ReadUInt32();      // +48 : マージン
                header.MarginLeft = reader.ReadUInt32();        // +52 : マージン
                header.MarginRight = reader.ReadUInt32();       // +56 : マージン
                // ObjectNum sets the number of records ConvertFromSop reads. The per-type counts
                // after it are carried in the header but are not compared with it here.
                header.ObjectNum = reader.ReadUInt32();         // +60 : オブジェクト総数
                header.TextNum = reader.ReadUInt32();           // +64 : テキスト
                header.PTextNum = reader.ReadUInt32();          // +68 : プリンタテキスト
                header.RectNum = reader.ReadUInt32();           // +72 : 四角枠
                header.FillNum = reader.ReadUInt32();           // +76 : 四角塗り
                header.LineNum = reader.ReadUInt32();           // +80 : 線
                header.ImageNum = reader.ReadUInt32();          // +84 : 画像
                header.Bar1Num = reader.ReadUInt32();           // +88 : １次元バーコード
                header.Bar2Num = reader.ReadUInt32();           // +92 : ２次元バーコード
                header.MacroNum = reader.ReadUInt32();          // +96 : マクロ

            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The Write overload, and so each field's byte width, is chosen by the field's declared
        /// type in SOP_HEADER. Changing a field type there moves every later offset listed below
        /// and breaks SopHeaderGet's fixed-width reads.
        /// </summary>
        private static bool SopHeaderSet(StructData.SOP_HEADER header, FileStream fs)
        {
            // As with the readers, the writer is left undisposed; disposing it would close fs
            // before the objects and mask lists are written.
            BinaryWriter writer = new BinaryWriter(fs);

            try
            {
                //			Header Information
                writer.Write(header.HeaderSize);                // 0 : Header Size(この構造体のサイズ)
                writer.Write(header.MagicNumber);               // 4 : Magic Number
                writer.Write(header.MajorVersion);              // 8 : Major Version
                writer.Write(header.MinorVersion);              // 12 : Minor Version
                writer.Write(header.Printer);                   // 16 : プリンタ
                writer.Write(header.BeforeImagePrint);          // 18 : 印刷前の画像を印刷するか
                writer.Write(header.AfterImagePrint);           // 19 : 印刷後の画像を印刷するか
                writer.Write(header.Zoom);                      // 20 : 表示倍率
                writer.Write(header.BeforeDensity);             // 22 : 印刷前の画像濃度      （0-127）
                writer.Write(header.AfterDensity);              // 23 : 印刷後の画像濃度      （0-127）
                writer.Write(header.Grid);                      // 24 : グリッドマスク(yes/no)
                writer.Write(header.GridUnit);                  // 28 : mmかdotか
                writer.Write(header.GridAlign);                 // 32
                writer.Write(header.PageWidth);                 // 36 : ページの横幅
                writer.Write(header.PageHeight);                // 40 : ページの長さ
                writer.Write(header.MarginTop);                 // 44 : マージン
                writer.Write(header.MarginBottom);              // 48 : マージン
                writer.Write(header.MarginLeft);                // 52 : マージン
                writer.Write(header.MarginRight);               // 56 : マージン
                writer.Write(header.ObjectNum);                 // 60 : オブジェクト総数
                writer.Write(header.TextNum);                   // 64 : テキスト
                writer.Write(header.PTextNum);                  // 68 : プリンタテキスト
                writer.Write(header.RectNum);                   // 72 : 四角枠
                writer.Write(header.FillNum);                   // 76 : 四角塗り
                writer.Write(header.LineNum);                   // 80 : 線
                writer.Write(header.ImageNum);                  // 84 : 画像
                writer.Write(header.Bar1Num);                   // 88 : １次元バーコード
                writer.Write(header.Bar2Num);                   // 92 : ２次元バーコード
                writer.Write(header.MacroNum);                  // 96 : マクロ
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads one object header: a type code, a length-prefixed UTF-8 name, then the operation
        /// word and geometry as 32-bit values. A negative name length makes ReadBytes throw. A
        /// length past the end of the stream returns a short array, and the next read then throws.
        /// Both cases end as false.
        /// </summary>
        private static bool ObjectHeaderGet(ref StructData.SOP_OBJECT_HEADER header, FileStream fs)
        {
            BinaryReader reader = new BinaryReader(fs);
            byte[] work;

            try
            {
                header.ObjectType = reader.ReadUInt32();        // オブジェクトタイプ			( TEXT / PRINTER TEXT / RECTANGLE / ETC... )
                // ObjectNameSize keeps the byte count from the file, which can differ from the
                // name's character count; for example, three kana take 9 UTF-8 bytes.
                header.ObjectNameSize = reader.ReadInt32();      // オブジェクトネームサイズ
                work = reader.ReadBytes(header.ObjectNameSize);
                header.ObjectName = Encoding.UTF8.GetString(work);
                // OperationType packs two values. ConvertFromSop takes the low 16 bits as the
                // operation kind and, for the multi operations, the high 16 bits as a creation
                // number.
                header.OperationType = reader.ReadUInt32();     // オペレーションタイプ
                header.ObjectWidth = reader.ReadUInt32();       // オブジェクトサイズ
                header.ObjectHeight = reader.ReadUInt32();      // オブジェクトサイズ
                header.ObjectStartX = reader.ReadUInt32();      // オブジェクト開始Ｘ
                header.ObjectStartY = reader.ReadUInt32();      // オブジェクト開始Ｙ
                header.ObjectEndX = reader.ReadUInt32();        // オブジェクト終了Ｘ
                header.ObjectEndY = reader.ReadUInt32();        // オブジェクト終了Ｙ
                header.ObjectAngle = reader.ReadUInt32();       // オブジェクト角度
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mirror of ObjectHeaderGet. The name's length prefix is recomputed from the encoded
        /// bytes, so a stale ObjectNameSize in header has no effect. A null ObjectName makes
        /// GetBytes throw, which returns false after ObjectType has already been written.
        /// </summary>
        private static bool ObjectHeaderSet(StructData.SOP_OBJECT_HEADER header, FileStream fs)
        {
            int length;
            BinaryWriter writer = new BinaryWriter(fs);
            byte[] work;
            try
            {
                //			Header Information
                writer.Write(header.ObjectType);

                // The name is written as UTF-8, as it is read back.
                work = Encoding.UTF8.GetBytes(header.ObjectName);
                length = work.Length;
                writer.Write(length);
                writer.Write(work);

                writer.Write(header.OperationType);
                writer.Write(header.ObjectWidth);
                writer.Write(header.ObjectHeight);
                writer.Write(header.ObjectStartX);
                writer.Write(header.ObjectStartY);
                writer.Write(header.ObjectEndX);
                writer.Write(header.ObjectEndY);
                writer.Write(header.ObjectAngle);
            }
            catch
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Reads a text body in this order: length-prefixed UTF-8 Text and FontName, then a run of
        /// 32-bit font, date/time and serial settings, then a length-prefixed SerialFormat, then
        /// the counter fields. Nothing in the stream marks where a field ends, so the order must
        /// match ObjectTextSet field for field.
        /// </summary>
        private static bool ObjectTextGet(ref StructData.SOP_OBJECT_TEXT text, FileStream fs)
        {
            BinaryReader reader = new BinaryReader(fs);
            byte[] work;

            try
            {
                // TextSize comes from the file and equals the encoded byte count, not Text.Length.
                // For ASCII text the two agree.
                text.TextSize = reader.ReadInt32();
                work = reader.ReadBytes(text.TextSize);
                text.Text = Encoding.UTF8.GetString(work);

                text.FontNameSize = reader.ReadInt32();
                work = reader.ReadBytes(text.FontNameSize);
                text.FontName = Encoding.UTF8.GetString(work);

                text.FontSize = reader.ReadUInt32();
                text.FontItalic = reader.ReadUInt32();
                text.FontUnderline = reader.ReadUInt32();
                text.FontStrikeout = reader.ReadUInt32();
                text.FontBold = reader.ReadUInt32();
                text.CharSet = reader.ReadUInt32();
                text.Align = reader.ReadUInt32();
                text.AutoSize = reader.ReadUInt32();
                text.DateTime = reader.ReadUInt32();
                text.DateTimeSelect = reader.ReadUInt32();
                text.DateTimeType = reader.ReadUInt32();
                text.DateTimeOffset1 = reader.ReadUInt32();
                text.DateTimeOffset2 = reader.ReadUInt32();
                text.PrinterClock = reader.ReadUInt32();
                text.PrinterClockType = reader.ReadUInt32();
                text.SerialNumber = reader.ReadUInt32();
                text.SerialNumberType = reader.ReadUInt32();
                text.SerialIncDec = reader.ReadUInt32();
                text.ObjectIncDec = reader.ReadUInt32();
                text.SerialCounter = reader.ReadUInt32();
                // SerialFormat sits between SerialCounter and CounterInit, so the counters after
                // it can only be found by honouring its length prefix.
                text.SerialFormatSize = reader.ReadInt32();
                work = reader.ReadBytes(text.SerialFormatSize);
                text.SerialFormat = Encoding.UTF8.GetString(work);
                text.CounterInit = reader.ReadUInt32();
                text.CounterMax = reader.ReadUInt32();
                text.PrintSerial = reader.ReadUInt32();
                text.PrintObject = reader.ReadUInt32();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the body in ObjectTextGet's order. Each length prefix is recomputed from the
        /// UTF-8 bytes, so TextSize, FontNameSize and SerialFormatSize in the struct are ignored on
        /// save. Text, FontName and SerialFormat must be non-null, because GetBytes throws on null
        /// and the method then returns false with the body partly written.
        /// </summary>
        private static bool ObjectTextSet(StructData.SOP_OBJECT_TEXT text, FileStream fs)
        {
            int length;
            BinaryWriter writer = new BinaryWriter(fs);
            byte[] work;
            try
            {
                work = Encoding.UTF8.GetBytes(text.Text);
                length = work.Length;
                writer.Write(length);
                writer.Write(work);

                work = Encoding.UTF8.GetBytes(text.FontName);
                length = work.Length;
                writer.Write(length);
                writer.Write(work);

                writer.Write(text.FontSize);
                writer.Write(text.FontItalic);
                writer.Write(text.FontUnderline);
                writer.Write(text.FontStrikeout);
                writer.Write(text.FontBold);
                writer.Write(text.CharSet);
                writer.Write(text.Align);
                writer.Write(text.AutoSize);
                writer.Write(text.DateTime);
                writer.Write(text.DateTimeSelect);
                writer.Write(text.DateTimeType);
                writer.Write(text.DateTimeOffset1);
                writer.Write(text.DateTimeOffset2);
                writer.Write(text.PrinterClock);
                writer.Write(text.PrinterClockType);
                writer.Write(text.SerialNumber);
                writer.Write(text.SerialNumberType);
                writer.Write(text.SerialIncDec);
                writer.Write(text.ObjectIncDec);
                writer.Write(text.SerialCounter);

                work = Encoding.UTF8.GetBytes(text.SerialFormat);
                length = work.Length;
                writer.Write(length);
                writer.Write(work);
                writer.Write(text.CounterInit);
                writer.Write(text.CounterMax);
                writer.Write(text.PrintSerial);
                writer.Write(text.PrintObject);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same scheme as ObjectTextGet but with only one string before the fixed fields. The
        /// printer text body has no font name and carries PrinterFont and the zoom pair instead, so
        /// the two text readers cannot be swapped.
        /// </summary>
        private static bool ObjectPrinterTextGet(ref StructData.SOP_OBJECT_TEXT_PRINTER text, FileStream fs)
        {
            BinaryReader reader = new BinaryReader(fs);
            byte[] work;

            try
            {
                text.TextSize = reader.ReadInt32();
                work = reader.ReadBytes(text.TextSize);
                text.Text = Encoding.UTF8.GetString(work);

                text.PrinterFont = reader.ReadUInt32();
                text.FontBold = reader.ReadUInt32();
                text.FontUnderline = reader.ReadUInt32();
                text.FontItalic = reader.ReadUInt32();
                text.HeightZoom = reader.ReadUInt32();
                text.WidthZoom = reader.ReadUInt32();
                text.DateTime = reader.ReadUInt32();
                text.DateTimeSelect = reader.ReadUInt32();
                text.DateTimeType = reader.ReadUInt32();
                text.DateTimeOffset1 = reader.ReadUInt32();
                text.DateTimeOffset2 = reader.ReadUInt32();
                text.PrinterClock = reader.ReadUInt32();
                text.PrinterClockType = reader.ReadUInt32();
                text.SerialNumber = reader.ReadUInt32();
                text.SerialNumberType = reader.ReadUInt32();
                text.SerialIncDec = reader.ReadUInt32();
                text.ObjectIncDec = reader.ReadUInt32();
                text.SerialCounter = reader.ReadUInt32();
                text.SerialFormatSize = reader.ReadInt32();
                work = reader.ReadBytes(text.SerialFormatSize);
                text.SerialFormat = Encoding.UTF8.GetString(work);
                text.CounterInit = reader.ReadUInt32();
                text.CounterMax = reader.ReadUInt32();
                text.PrintSerial = reader.ReadUInt32();
                text.PrintObject = reader.ReadUInt32();
            }
            catch
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Writes in the order ObjectPrinterTextGet reads. Here FontBold precedes FontUnderline and
        /// FontItalic, while the plain text body puts FontItalic first and FontBold last. Code
        /// copied between the two methods must keep each one's own order.
        /// </summary>
        private static bool ObjectPrinterTextSet(StructData.SOP_OBJECT_TEXT_PRINTER text, FileStream fs)
        {
            int length;
            BinaryWriter writer = new BinaryWriter(fs);
            byte[] work;
            try
            {
                work = Encoding.UTF8.GetBytes(text.Text);
                length = work.Length;
                writer.Write(length);
                writer.Write(work);

                writer.Write(text.PrinterFont);
                writer.Write(text.FontBold);
                writer.Write(text.FontUnderline);
                writer.Write(text.FontItalic);
                writer.Write(text.HeightZoom);
                writer.Write(text.WidthZoom);
                writer.Write(text.DateTime);
                writer.Write(text.DateTimeSelect);
                writer.Write(text.DateTimeType);
                writer.Write(text.DateTimeOffset1);
                writer.Write(text.DateTimeOffset2);
                writer.Write(text.PrinterClock);
                writer.Write(text.PrinterClockType);
                writer.Write(text.SerialNumber);
                writer.Write(text.SerialNumberType);
                writer.Write(text.SerialIncDec);
                writer.Write(text.ObjectIncDec);
                writer.Write(text.SerialCounter);
                // Both length prefixes come from the encoded strings; a SerialFormat of "%05d"
                // writes the length 4 and then its four bytes.
                work = Encoding.UTF8.GetBytes(text.SerialFormat);
                length = work.Length;
                writer.Write(length);
                writer.Write(work);
                writer.Write(text.CounterInit);
                writer.Write(text.CounterMax);
                writer.Write(text.PrintSerial);
                writer.Write(text.PrintObject);

            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads a fixed body of three 32-bit values with no length prefix. A stream that ends
        /// early fails on the first missing value and returns false.
        /// </summary>
        private static bool ObjectRectangleGet(ref StructData.SOP_OBJECT_RECTANGLE rect, FileStream fs)
        {
            BinaryReader reader = new BinaryReader(fs);

            try
            {
                rect.LineType = reader.ReadUInt32();       //0
                rect.LineWidth = reader.ReadUInt32();      //4
                rect.CornerType = reader.ReadUInt32();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the same three values in the same order. The declared field types pick the
        /// widths, and these must match the 32-bit reads in ObjectRectangleGet.
        /// </summary>
        private static bool ObjectRectangleSet(StructData.SOP_OBJECT_RECTANGLE rect, FileStream fs)
        {
            BinaryWriter writer = new BinaryWriter(fs);

            try
            {
                writer.Write(rect.LineType);       //0
                writer.Write(rect.LineWidth);      //4
                writer.Write(rect.CornerType);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads an eight-byte body: a fill colour value and a corner type, each read as 32 bits.
        /// ObjectFillSet must write the same pair in the same order.
        /// </summary>
        private static bool ObjectFillGet(ref StructData.SOP_OBJECT_FILL fill, FileStream fs)
        {
            BinaryReader reader = new BinaryReader(fs);

            try
            {
                fill.FillColor = reader.ReadUInt32();
                fill.CornerType = reader.ReadUInt32();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// No strings or arrays are involved, so the catch here is reached only by stream errors
        /// such as a full disk.
        /// </summary>
        private static bool ObjectFillSet(StructData.SOP_OBJECT_FILL fill, FileStream fs)
        {
            BinaryWriter writer = new BinaryWriter(fs);

            try
            {
                writer.Write(fill.FillColor);
                writer.Write(fill.CornerType);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads an eight-byte body with the line type and width. A line has no corner type, so its
        /// body is one value shorter than a rectangle's. Reading it with the rectangle reader would
        /// take four bytes from the next object's header.
        /// </summary>
        private static bool ObjectLineGet(ref StructData.SOP_OBJECT_LINE line, FileStream fs)
        {
            BinaryReader reader = new BinaryReader(fs);

            try
            {
                line.LineType = reader.ReadUInt32();
                line.LineWidth = reader.ReadUInt32();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the two values in ObjectLineGet's order.
        /// </summary>
        private static bool ObjectLineSet(StructData.SOP_OBJECT_LINE line, FileStream fs)
        {
            BinaryWriter writer = new BinaryWriter(fs);

            try
            {
                writer.Write(line.LineType);
                writer.Write(line.LineWidth);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the image body: width, height, bytes per row, an aspect value, then
        /// OriginalDataSize bytes of raw data. ReadBytes is the last call and returns a short array
        /// at end of stream without throwing. OriginalData.Length can therefore be less than
        /// OriginalDataSize after a true result.
        /// </summary>
        private static bool ObjectImageGet(ref StructData.SOP_OBJECT_IMAGE image, FileStream fs)
        {
            BinaryReader reader = new BinaryReader(fs);

            try
            {
                image.OriginalWidth = reader.ReadInt32();
                image.OriginalHeight = reader.ReadInt32();
                image.OriginalLineSize = reader.ReadInt32();
                image.Aspect = reader.ReadUInt32();
                image.OriginalDataSize = reader.ReadInt32();
                image.OriginalData = new byte[image.OriginalDataSize];
                image.OriginalData = reader.ReadBytes(image.OriginalDataSize);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// OriginalDataSize is written from the field, while OriginalData is written whole, so the
        /// two must agree. ObjectImageGet reads exactly OriginalDataSize bytes, and any difference
        /// shifts every later record. A null OriginalData throws and returns false.
        /// </summary>
        private static bool ObjectImageSet(StructData.SOP_OBJECT_IMAGE image, FileStream fs)
        {
            BinaryWriter writer = new BinaryWriter(fs);

            try
            {
                writer.Write(image.OriginalWidth);
                writer.Write(image.OriginalHeight);
                writer.Write(image.OriginalLineSize);
                writer.Write(image.Aspect);
                writer.Write(image.OriginalDataSize);
                writer.Write(image.OriginalData);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads four 32-bit symbol settings and a length-prefixed UTF-8 BarcodeData. Then comes
        /// the same serial and counter block the text bodies use, including the length-prefixed
        /// SerialFormat.
        /// </summary>
        private static bool ObjectBarcode1dGet(ref StructData.SOP_OBJECT_BARCODE_1D barcode, FileStream fs)
        {
            BinaryReader reader = new BinaryReader(fs);
            byte[] work;

            try
            {
                barcode.BarcodeType = reader.ReadInt32();
                barcode.HriLocate = reader.ReadInt32();
                barcode.HriSize = reader.ReadInt32();
                barcode.BarWidth = reader.ReadInt32();
                barcode.BarcodeDataSize = reader.ReadInt32();
                work = reader.ReadBytes(barcode.BarcodeDataSize);
                barcode.BarcodeData = Encoding.UTF8.GetString(work);
                barcode.SerialNumber = reader.ReadUInt32();
                barcode.SerialNumberType = reader.ReadUInt32();
                barcode.SerialIncDec = reader.ReadUInt32();
                barcode.ObjectIncDec = reader.ReadUInt32();
                barcode.SerialCounter = reader.ReadUInt32();
                barcode.SerialFormatSize = reader.ReadInt32();
                work = reader.ReadBytes(barcode.SerialFormatSize);
                barcode.SerialFormat = Encoding.UTF8.GetString(work);
                barcode.CounterInit = reader.ReadUInt32();
                barcode.CounterMax = reader.ReadUInt32();
                barcode.PrintSerial = reader.ReadUInt32();
                barcode.PrintObject = reader.ReadUInt32();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Mirror of ObjectBarcode1dGet with the prefixes recomputed from the encoded bytes;
        /// BarcodeDataSize and SerialFormatSize in the struct are not written. BarcodeData and
        /// SerialFormat must be non-null for the write to succeed.
        /// </summary>
        private static bool ObjectBarcode1dSet(StructData.SOP_OBJECT_BARCODE_1D barcode, FileStream fs)
        {
            int length;
            BinaryWriter writer = new BinaryWriter(fs);
            byte[] work;
            try
            {
                writer.Write(barcode.BarcodeType);
                writer.Write(barcode.HriLocate);
                writer.Write(barcode.HriSize);
                writer.Write(barcode.BarWidth);
                work = Encoding.UTF8.GetBytes(barcode.BarcodeData);
                length = work.Length;
                writer.Write(length);
                writer.Write(work);
                writer.Write(barcode.SerialNumber);
                writer.Write(barcode.SerialNumberType);
                writer.Write(barcode.SerialIncDec);
                writer.Write(barcode.ObjectIncDec);
                writer.Write(barcode.SerialCounter);

                work = Encoding.UTF8.GetBytes(barcode.SerialFormat);
                length = work.Length;
                writer.Write(length);
                writer.Write(work);

                writer.Write(barcode.CounterInit);
                writer.Write(barcode.CounterMax);
                writer.Write(barcode.PrintSerial);
                writer.Write(barcode.PrintObject);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads a 2D barcode body whose middle part depends on BarcodeType, so the type must be
        /// read before it. sqrc_data is filled only on the BARCODE_TYPE_SQRC path; otherwise it
        /// keeps what the caller passed in. On the SQRC path, barcode.BarcodeData is left unset.
        /// </summary>
        private static bool ObjectBarcode2dGet(ref StructData.SOP_OBJECT_BARCODE_2D barcode,ref StructData.SOP_OBJECT_SQRC_DATA sqrc_data, FileStream fs)
        {
            BinaryReader reader = new BinaryReader(fs);
            byte[] work;

            try
            {
                barcode.BarcodeType = reader.ReadInt32();
                barcode.CellSize = reader.ReadInt32();
                barcode.SymbolSize = reader.ReadInt32();
                barcode.EccLevel = reader.ReadInt32();
                // SqrCのデータ変換
                if (barcode.BarcodeType == (int)StructData.PrinterParameter.BARCODE_TYPE_SQRC) 
                {
                    // This total is stored but not used to skip ahead. The three parts that follow
                    // are each read through their own length prefix.
                    barcode.BarcodeDataSize = reader.ReadInt32(); // SQRCデータ全体のサイズ
                    sqrc_data.SqrcBarcodeDataSize = reader.ReadInt32();
                    work = reader.ReadBytes(sqrc_data.SqrcBarcodeDataSize);
                    sqrc_data.SqrcBarcodeData = Encoding.UTF8.GetString(work);
                    sqrc_data.SqrcHiddenBarcodeDataSize = reader.ReadInt32();
                    work = reader.ReadBytes(sqrc_data.SqrcHiddenBarcodeDataSize);
                    sqrc_data.SqrcHiddenBarcodeData = Encoding.UTF8.GetString(work);
                    // PngData is kept as raw bytes with no text decoding. A stream that ends early
                    // yields fewer than PngDataSize bytes here, and the next read then throws.
                    sqrc_data.PngDataSize = reader.ReadInt32();
                    sqrc_data.PngData = reader.ReadBytes(sqrc_data.PngDataSize);
                }
                else
                {
                    barcode.BarcodeDataSize = reader.ReadInt32();
                    work = reader.ReadBytes(barcode.BarcodeDataSize);
                    barcode.BarcodeData = Encoding.UTF8.GetString(work);
                }
                // After either branch the stream is at the serial block, which has the same layout
                // as in the 1D barcode and text bodies.
                barcode.SerialNumber = reader.ReadUInt32();// read serial no. data
                barcode.SerialNumberType = reader.ReadUInt32();
                barcode.SerialIncDec = reader.ReadUInt32();
                barcode.ObjectIncDec = reader.ReadUInt32();
                barcode.SerialCounter = reader.ReadUInt32();
                barcode.SerialFormatSize = reader.ReadInt32();
                work = reader.ReadBytes(barcode.SerialFormatSize);
                barcode.SerialFormat = Encoding.UTF8.GetString(work);
                barcode.CounterInit = reader.ReadUInt32();
                barcode.CounterMax = reader.ReadUInt32();
                barcode.PrintSerial = reader.ReadUInt32();
                barcode.PrintObject = reader.ReadUInt32();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes in ObjectBarcode2dGet's order and picks the middle part from BarcodeType with the
        /// same test the reader uses. Changing that test on one side only would misread every byte
        /// that follows.
        /// </summary>
        private static bool ObjectBarcode2dSet(StructData.SOP_OBJECT_BARCODE_2D barcode, StructData.SOP_OBJECT_SQRC_DATA sqrc_data, FileStream fs)
        {
            int length;
            BinaryWriter writer = new BinaryWriter(fs);
            byte[] work = null;
            byte[] work2 = null;
            try
            {
                writer.Write(barcode.BarcodeType);
                writer.Write(barcode.CellSize);
                writer.Write(barcode.SymbolSize);
                writer.Write(barcode.EccLevel);
                // SqrCのデータ変換
                if (barcode.BarcodeType == (int)StructData.PrinterParameter.BARCODE_TYPE_SQRC)
                {
                    work = Encoding.UTF8.GetBytes(sqrc_data.SqrcBarcodeData);
                    length = work.Length;
                    work2 = Encoding.UTF8.GetBytes(sqrc_data.SqrcHiddenBarcodeData);
                    int length2 = work2.Length;
                    int barcodesize;
                    // 付属データのPNGを含めた全体のサイズを算出する
                    //   barcodesize(+00) :  SQRCデータ全体のサイズ
                    barcodesize = length + length2 + sqrc_data.PngData.Length + 12;   //  Sqrc + hiddenSqrc + pngData + headerSize
                    // The 12 counts the three 4-byte length prefixes written below. With 10 bytes
                    // of barcode text, 5 hidden bytes and a 100-byte PNG, barcodesize is 10 + 5 +
                    // 100 + 12 = 127, the exact number of bytes that follow it.
                    writer.Write(barcodesize);  //barcodeserialdatasize
                    writer.Write(length);       //sqrcbarcodedatasize header(+0)
                    writer.Write(work);         //sqrcbarcodedata   header(+4)
                    writer.Write(length2);      //sqrchiddenbarcodedatasize header(+8)
                    writer.Write(work2);        // sqrheidenbarcodedata    header(+12)
                    // PngDataSize comes from the struct, while barcodesize above uses
                    // PngData.Length. The reader takes PngDataSize bytes, so the field must equal
                    // the array length for the file to stay aligned.
                    writer.Write(sqrc_data.PngDataSize);    //pngdata datasize header(+16)
                    writer.Write(sqrc_data.PngData);    //pngdata    header(+20) 以下付属データ
                }
                else
                {
                    work = Encoding.UTF8.GetBytes(barcode.BarcodeData);
                    length = work.Length;
                    writer.Write(length);
                    writer.Write(work);
                }
                writer.Write(barcode.SerialNumber);
                writer.Write(barcode.SerialNumberType);
                writer.Write(barcode.SerialIncDec);
                writer.Write(barcode.ObjectIncDec);
                writer.Write(barcode.SerialCounter);
                work = Encoding.UTF8.GetBytes(barcode.SerialFormat);
                length = work.Length;
                writer.Write(length);
                writer.Write(work);

                writer.Write(barcode.CounterInit);
                writer.Write(barcode.CounterMax);
                writer.Write(barcode.PrintSerial);
                writer.Write(barcode.PrintObject);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads a command type, then the start list and then the end list. Each list is a count of
        /// entries, and each entry is an id and a length-prefixed ASCII string. Each list becomes a
        /// new ArrayList stored in macro, so a count of zero yields an empty list, not null.
        /// </summary>
        private static bool ObjectMacroGet(ref StructData.SOP_OBJECT_MACRO macro, FileStream fs)
        {
            int ii;
            BinaryReader reader = new BinaryReader(fs);
            byte[] work;
            StructData.DocMacro wcmd = new StructData.DocMacro();
            ArrayList CommandList;

            try
            {
                macro.CommandType = reader.ReadUInt32();
                macro.StartCommandNumber = reader.ReadUInt32();
                CommandList = new ArrayList();

                // A count larger than the data present ends in an end-of-stream exception, which
                // becomes false.
                for (ii = 0; ii < macro.StartCommandNumber; ii++)
                {
                    wcmd.CommandId = reader.ReadUInt32();
                    wcmd.CommandSize = reader.ReadInt32();
                    work = reader.ReadBytes(wcmd.CommandSize);
                    wcmd.Command = Encoding.ASCII.GetString(work);
                    CommandList.Add(wcmd);
                }
                macro.StartCommand = CommandList;
                macro.EndCommandNumber = reader.ReadUInt32();
                CommandList = new ArrayList();

                for (ii = 0; ii < macro.EndCommandNumber; ii++)
                {
                    wcmd.CommandId = reader.ReadUInt32();
                    wcmd.CommandSize = reader.ReadInt32();
                    work = reader.ReadBytes(wcmd.CommandSize);
                    wcmd.Command = Encoding.ASCII.GetString(work);
                    CommandList.Add(wcmd);
                }
                macro.EndCommand = CommandList;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes what ObjectMacroGet reads. StartCommandNumber and EndCommandNumber drive the
        /// loops, not the list sizes, so each list needs at least that many DocMacro entries. A
        /// shorter list throws and the method returns false. Commands are written as ASCII with
        /// recomputed lengths.
        /// </summary>
        private static bool ObjectMacroSet(StructData.SOP_OBJECT_MACRO macro, FileStream fs)
        {
            int ii;
            BinaryWriter writer = new BinaryWriter(fs);
            byte[] work;
            StructData.DocMacro wcmd = new StructData.DocMacro();
            ArrayList CommandList;

            try
            {
                writer.Write(macro.CommandType);
                writer.Write(macro.StartCommandNumber);
                CommandList = (ArrayList)(macro.StartCommand);
                for (ii = 0; ii < macro.StartCommandNumber; ii++)
                {
                    wcmd = (StructData.DocMacro)(CommandList[ii]);
                    writer.Write(wcmd.CommandId);
                    work = Encoding.ASCII.GetBytes(wcmd.Command);
                    int length = work.Length;
                    writer.Write(length);
                    writer.Write(work);
                }
                writer.Write(macro.EndCommandNumber);
                CommandList = (ArrayList)(macro.EndCommand);
                for (ii = 0; ii < macro.EndCommandNumber; ii++)
                {
                    wcmd = (StructData.DocMacro)(CommandList[ii]);
                    writer.Write(wcmd.CommandId);
                    work = Encoding.ASCII.GetBytes(wcmd.Command);
                    int length = work.Length;
                    writer.Write(length);
                    writer.Write(work);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds GlobalData.MouseMaskList from a count followed by length-prefixed ASCII
        /// strings. The list is cleared before the try, so a failed or absent section leaves it
        /// empty or holding only the entries read so far.
        /// </summary>
        private static bool MouseMaskGet(FileStream fs)
        {

            BinaryReader reader = new BinaryReader(fs);
            int len;
            byte[] work;
            string strmask;

            GlobalData.MouseMaskList.Clear();
            try
            {
                int nn = reader.ReadInt32();
                for (int ii = 0; ii < nn; ii++)
                {
                    len = reader.ReadInt32();
                    work = reader.ReadBytes(len);
                    strmask = Encoding.ASCII.GetString(work);
                    GlobalData.MouseMaskList.Add(strmask);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the current MouseMaskList count and entries in the form MouseMaskGet reads. Every
        /// entry must be a string for the cast. A null entry makes GetBytes throw, which returns
        /// false after the count is already written.
        /// </summary>
        private static bool MouseMaskSet(FileStream fs)
        {
            BinaryWriter writer = new BinaryWriter(fs);
            byte[] work;
            int length;
            string strmask;

            int nn = GlobalData.MouseMaskList.Count;
            try
            {
                writer.Write(nn);
                for (int ii = 0; ii < nn; ii++)
                {
                    strmask = (string)GlobalData.MouseMaskList[ii];
                    work = Encoding.ASCII.GetBytes(strmask);
                    length = work.Length;
                    writer.Write(length);
                    writer.Write(work);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same format and clearing behaviour as MouseMaskGet, applied to GlobalData.ViewMaskList.
        /// In the file this list follows the mouse mask list, so the two reads must stay in that
        /// order.
        /// </summary>
        private static bool ViewMaskGet(FileStream fs)
        {

            BinaryReader reader = new BinaryReader(fs);
            int len;
            byte[] work;
            string strmask;

            GlobalData.ViewMaskList.Clear();
            try
            {
                int nn = reader.ReadInt32();
                for (int ii = 0; ii < nn; ii++)
                {
                    len = reader.ReadInt32();
                    work = reader.ReadBytes(len);
                    strmask = Encoding.ASCII.GetString(work);
                    GlobalData.ViewMaskList.Add(strmask);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ConvertToSop calls this after MouseMaskSet, which matches the read order in
        /// ConvertFromSop.
        /// </summary>
        private static bool ViewMaskSet(FileStream fs)
        {
            BinaryWriter writer = new BinaryWriter(fs);
            byte[] work;
            int length;
            string strmask;

            int nn = GlobalData.ViewMaskList.Count;
            try
            {
                writer.Write(nn);
                for (int ii = 0; ii < nn; ii++)
                {
                    strmask = (string)GlobalData.ViewMaskList[ii];
                    work = Encoding.ASCII.GetBytes(strmask);
                    length = work.Length;
                    writer.Write(length);
                    writer.Write(work);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }



        // ＳＯＰデータ > オブジェクトデータに変換する
        // 引　　　数：fs		Ｓｏｐファイルストリーム
        // 戻り値　　：正常時 = true
        public static bool ConvertFromSop(FileStream fs)
        {
            // The stream must be positioned at the start of the file. The header is stored in
            // GlobalData.SopHeader before any object is read, because its ObjectNum sets the loop
            // count. Each record is an object header plus a body chosen by ObjectType, and the two
            // mask lists come last. A failed header or body read returns false at once, leaving
            // the lists with only what was read before.
            int ii = 0;
            StructData.SOP_HEADER header;
            StructData.StorageObjectItem obj;
            header = new StructData.SOP_HEADER();
            int created_operation = 0;

            // オブジェクトリスト初期化
            GlobalData.ObjectAllList.Clear();
            GlobalData.ObjectViewList.Clear();

            // ヘッダ取得
            try
            {
                if (!SopHeaderGet(ref header, fs))
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            // エディット用ヘッダ情報にセットする
            GlobalData.SopHeader = header;
            // HeaderGet runs after SopHeader is assigned, so it works on the header just read.
            EditData2.HeaderGet();

            // オブジェクト数分ループ
            for (ii = 0; ii < (int)(GlobalData.SopHeader.ObjectNum); ii++)
            {

                // i first holds the operation kind, then serves as the index of the date and time
                // table search below.
                int i;
                // １オブジェクト分変数
                StructData.SOP_OBJECT_HEADER header_data;
                // Fresh body structs are made for each object, so no field of one record carries
                // over into the next.
                header_data = new StructData.SOP_OBJECT_HEADER();

                StructData.SOP_OBJECT_TEXT text;
                text = new StructData.SOP_OBJECT_TEXT();

                StructData.SOP_OBJECT_TEXT_PRINTER text_printer;
                text_printer = new StructData.SOP_OBJECT_TEXT_PRINTER();

                StructData.SOP_OBJECT_RECTANGLE rect;
                rect = new StructData.SOP_OBJECT_RECTANGLE();

                StructData.SOP_OBJECT_FILL fill;
                fill = new StructData.SOP_OBJECT_FILL();

                StructData.SOP_OBJECT_LINE line;
                line = new StructData.SOP_OBJECT_LINE();

                StructData.SOP_OBJECT_IMAGE image;
                image = new StructData.SOP_OBJECT_IMAGE();

                StructData.SOP_OBJECT_BARCODE_1D barcode1d;
                barcode1d = new StructData.SOP_OBJECT_BARCODE_1D();

                StructData.SOP_OBJECT_BARCODE_2D barcode2d;
                barcode2d = new StructData.SOP_OBJECT_BARCODE_2D();

                StructData.SOP_OBJECT_BARCODE_2D_SQRC barcode2dSqrc;
                barcode2dSqrc = new StructData.SOP_OBJECT_BARCODE_2D_SQRC();

                StructData.SOP_OBJECT_SQRC_DATA barcode2dSqrcData;
                barcode2dSqrcData = new StructData.SOP_OBJECT_SQRC_DATA();

                StructData.SOP_OBJECT_MACRO macro;
                macro = new StructData.SOP_OBJECT_MACRO();

                // ヘッダ情報取得
                if (ObjectHeaderGet(ref header_data, fs) == false)
                {
                    // There is no way to resync after a bad header, since record boundaries are
                    // known only by reading each body in full.
                    return false;
                }

                // 多重化オペレーションの場合、上位16ビットの作成時番号を取得する
                i = ((int)(header_data.OperationType & 0xffff));
                if (i == (int)(StructData.ObjectOperation.MultiInput) ||
                    i == (int)(StructData.ObjectOperation.MultiChange) ||
                    i == (int)(StructData.ObjectOperation.MultiMove) ||
                    i == (int)(StructData.ObjectOperation.MultiDelete))
                {
                    // Each later multi-operation object overwrites this value, so the value that
                    // counts is the one from the last object in file order, not the largest.
                    created_operation = (int)((header_data.OperationType >> 16) & 0xffff);
                }

                // オブジェクトステータスに応じた情報を取得する
                if (header_data.ObjectType == (int)(StructData.ObjectType.OBJECT_NO))
                {

                    // An OBJECT_NO record has no body in the file, so only its header is kept and
                    // variable_data is null. ConvertToSop likewise writes only its header.
                    obj = new StructData.StorageObjectItem();
                    obj.type = header_data.ObjectType;
                    obj.name = header_data.ObjectName;
                    obj.header_data = header_data;
                    obj.variable_data = null;

                    // オブジェクトリストに追加
                    GlobalData.ObjectAllList.Add(obj);
                }
                else if (header_data.ObjectType == (int)(StructData.ObjectType.TEXT))
                {

                    // テキスト情報取得 > SOP_OBJECT_TEXT
                    if (ObjectTextGet(ref text, fs) == false)
                    {
                        return false;
                    }

                    // 以前のフォーマットを現在の言語に合わせて変換
                    if( GlobalData.SelectLang != "ja-JP" )
                    {
                        // Outside ja-JP, a text with DateTime set has its DateTimeType checked
                        // against the current language's table: DateStyleConv when DateTimeSelect
                        // is 0, TimeStyleConv otherwise. A type found in the table is left as it
                        // is.
                        if( text.DateTime == 1 )
                        {
                            if( text.DateTimeSelect == 0 )
                            {
                                for (i = 0; i < GlobalData.DateStyleConv.Length; i++)
                                {
                                    if (GlobalData.DateStyleConv[i] == (int)text.DateTimeType) break;
                                }
                                // The search leaves i equal to the table length only when nothing
                                // matched. With a three-entry table lacking the stored type, i
                                // ends at 3. The type then falls back to 0, and
                                // EditData2.DateString rebuilds Text from type 0 and the two
                                // offsets.
                                if (i == GlobalData.DateStyleConv.Length)
                                {
                                    text.DateTimeType = 0;
                                    text.Text = EditData2.DateString((int)text.DateTimeType, (int)text.DateTimeOffset1, (int)text.DateTimeOffset2);
                                }
                            }
                            else
                            {
                                // The time branch follows the same rule, using TimeStyleConv and
                                // EditData2.TimeString.
                                for (i = 0; i < GlobalData.TimeStyleConv.Length; i++)
                                {
                                    if (GlobalData.TimeStyleConv[i] == (int)text.DateTimeType) break;
                                }
                                if (i == GlobalData.TimeStyleConv.Length)
                                {
                                    text.DateTimeType = 0;
                                    text.Text = EditData2.TimeString((int)text.DateTimeType, (int)text.DateTimeOffset1, (int)text.DateTimeOffset2);
                                }
                            }
                        }
                    }
                    // The object is stored after any conversion, so the list holds the adjusted
                    // DateTimeType and Text, and a later save writes them in that form.
                    obj = new StructData.StorageObjectItem();
                    obj.type = header_data.ObjectType;
                    obj.name = header_data.ObjectName;
                    obj.header_data = header_data;
                    obj.variable_data = text;

                    // オブジェクトリストに追加
                    GlobalData.ObjectAllList.Add(obj);
                }
                else if (header_data.ObjectType == (int)(StructData.ObjectType.PRINTER_TEXT))
                {

                    // テキストプリンター情報取得 > SOP_OBJECT_TEXT_PRINTER
                    if (ObjectPrinterTextGet(ref text_printer, fs) == false)
                    {
                        return false;
                    }

                    // 以前のフォーマットを現在の言語に合わせて変換
                    if( GlobalData.SelectLang != "ja-JP" )
                    {
                        // Printer text gets the same language fallback as plain text, applied to
                        // its own DateTime fields.
                        if( text_printer.DateTime == 1 )
                        {
                            if( text_printer.DateTimeSelect == 0 )
                            {
                                for (i = 0; i < GlobalData.DateStyleConv.Length; i++)
                                {
                                    if (GlobalData.DateStyleConv[i] == (int)text_printer.DateTimeType) break;
                                }
                                if (i == GlobalData.DateStyleConv.Length)
                                {
                                    text_printer.DateTimeType = 0;
                                    text_printer.Text = EditData2.DateString((int)text_printer.DateTimeType, (int)text_printer.DateTimeOffset1, (int)text_printer.DateTimeOffset2);
                                }
                            }
                            else
                            {
                                for (i = 0; i < GlobalData.TimeStyleConv.Length; i++)
                                {
                                    if (GlobalData.TimeStyleConv[i] == (int)text_printer.DateTimeType) break;
                                }
                                if (i == GlobalData.TimeStyleConv.Length)
                                {
                                    text_printer.DateTimeType = 0;
                                    text_printer.Text = EditData2.TimeString((int)text_printer.DateTimeType, (int)text_printer.DateTimeOffset1, (int)text_printer.DateTimeOffset2);
                                }
                            }
                        }
                    }
                    obj = new StructData.StorageObjectItem();
                    obj.type = header_data.ObjectType;
                    obj.name = header_data.ObjectName;
                    obj.header_data = header_data;
                    obj.variable_data = text_printer;

                    // オブジェクトリストに追加
                    GlobalData.ObjectAllList.Add(obj);
                }
                else if (header_data.ObjectType == (int)(StructData.ObjectType.RECTANGLE))
                {

                    // 四角枠情報取得 > SOP_OBJECT_RECTANGLE
                    if (ObjectRectangleGet(ref rect, fs) == false)
                    {
                        return false;
                    }

                    obj = new StructData.StorageObjectItem();
                    obj.type = header_data.ObjectType;
                    obj.name = header_data.ObjectName;
                    obj.header_data = header_data;
                    obj.variable_data = rect;

                    // オブジェクトリストに追加
                    GlobalData.ObjectAllList.Add(obj);
                }
                else if (header_data.ObjectType == (int)(StructData.ObjectType.FILL))
                {

                    // 四角塗り取得 > SOP_OBJECT_FILL
                    if (ObjectFillGet(ref fill, fs) == false)
                    {
                        return false;
                    }

                    obj = new StructData.StorageObjectItem();
                    obj.type = header_data.ObjectType;
                    obj.name = header_data.ObjectName;
                    obj.header_data = header_data;
                    obj.variable_data = fill;

                    // オブジェクトリストに追加
                    GlobalData.ObjectAllList.Add(obj);
                }
                else if (header_data.ObjectType == (int)(StructData.ObjectType.LINE))
                {

                    // 線取得 > SOP_OBJECT_LINE
                    if (ObjectLineGet(ref line, fs) == false)
                    {
                        return false;
                    }

                    obj = new StructData.StorageObjectItem();
                    obj.type = header_data.ObjectType;
                    obj.name = header_data.ObjectName;
                    obj.header_data = header_data;
                    obj.variable_data = line;

                    // オブジェクトリストに追加
                    GlobalData.ObjectAllList.Add(obj);
                }
                else if (header_data.ObjectType == (int)(StructData.ObjectType.IMAGE))
                {

                    // 画像情報取得 > SOP_OBJECT_IMAGE				
                    if (ObjectImageGet(ref image, fs) == false)
                    {
                        return false;
                    }

                    obj = new StructData.StorageObjectItem();
                    obj.type = header_data.ObjectType;
                    obj.name = header_data.ObjectName;
                    obj.header_data = header_data;
                    obj.variable_data = image;

                    // オブジェクトリストに追加
                    GlobalData.ObjectAllList.Add(obj);
                }
                else if (header_data.ObjectType == (int)(StructData.ObjectType.BARCODE1D))
                {

                    // １次元バーコード情報 > SOP_OBJECT_BARCODE_1D
                    if (ObjectBarcode1dGet(ref barcode1d, fs) == false)
                    {
                        return false;
                    }

                    obj = new StructData.StorageObjectItem();
                    obj.type = header_data.ObjectType;
                    obj.name = header_data.ObjectName;
                    obj.header_data = header_data;
                    obj.variable_data = barcode1d;

                    // オブジェクトリストに追加
                    GlobalData.ObjectAllList.Add(obj);
                }
                else if (header_data.ObjectType == (int)(StructData.ObjectType.BARCODE2D))
                {

                    // ２次元バーコード情報 > SOP_OBJECT_BARCODE_2D
                    if (ObjectBarcode2dGet(ref barcode2d,ref barcode2dSqrcData,fs) == false)
                    {
                        return false;
                    }

                    // The file holds a 2D barcode as a plain 2D record plus optional secure-code
                    // extras. In memory, both are merged into one SOP_OBJECT_BARCODE_2D_SQRC,
                    // which becomes the object's variable_data. ConvertToSop splits it back apart,
                    // so the field lists on both sides must stay in step.
                    barcode2dSqrc.BarcodeType = barcode2d.BarcodeType;
                    barcode2dSqrc.CellSize = barcode2d.CellSize;
                    barcode2dSqrc.SymbolSize = barcode2d.SymbolSize;
                    barcode2dSqrc.EccLevel = barcode2d.EccLevel;
                    // This test must match the one in ObjectBarcode2dGet. On the SQRC path the
                    // text, hidden text and PNG come from the side struct. Otherwise BarcodeData
                    // comes from the plain record, and the hidden and PNG fields keep their
                    // defaults.
                    if (barcode2d.BarcodeType == (int)StructData.PrinterParameter.BARCODE_TYPE_SQRC)
                    {
                        barcode2dSqrc.BarcodeDataSize = barcode2dSqrcData.SqrcBarcodeDataSize;
                        barcode2dSqrc.BarcodeData = barcode2dSqrcData.SqrcBarcodeData;
                        barcode2dSqrc.HiddenBarcodeDataSize = barcode2dSqrcData.SqrcHiddenBarcodeDataSize;
                        barcode2dSqrc.HiddenBarcodeData = barcode2dSqrcData.SqrcHiddenBarcodeData;
                        barcode2dSqrc.PngDataSize = barcode2dSqrcData.PngDataSize;
                        barcode2dSqrc.PngData = barcode2dSqrcData.PngData;
                    }
                    else
                    {
                        barcode2dSqrc.BarcodeDataSize = barcode2d.BarcodeDataSize;
                        barcode2dSqrc.BarcodeData = barcode2d.BarcodeData;
                    }

                    barcode2dSqrc.SerialNumber = barcode2d.SerialNumber;
                    barcode2dSqrc.SerialNumberType = barcode2d.SerialNumberType;
                    barcode2dSqrc.SerialIncDec = barcode2d.SerialIncDec;
                    barcode2dSqrc.ObjectIncDec = barcode2d.ObjectIncDec;
                    barcode2dSqrc.SerialCounter = barcode2d.SerialCounter;
                    barcode2dSqrc.SerialFormatSize = barcode2d.SerialFormatSize;
                    barcode2dSqrc.SerialFormat = barcode2d.SerialFormat;
                    barcode2dSqrc.CounterInit = barcode2d.CounterInit;
                    barcode2dSqrc.CounterMax = barcode2d.CounterMax;
                    barcode2dSqrc.PrintSerial = barcode2d.PrintSerial;
                    barcode2dSqrc.PrintObject = barcode2d.PrintObject;
                    obj = new StructData.StorageObjectItem();
                    obj.type = header_data.ObjectType;
                    obj.name = header_data.ObjectName;
                    obj.header_data = header_data;
                    obj.variable_data = barcode2dSqrc;

                    // オブジェクトリストに追加
                    GlobalData.ObjectAllList.Add(obj);
                }
                else if (header_data.ObjectType == (int)(StructData.ObjectType.MACRO))
                {

                    // マクロデータ情報 > SOP_OBJECT_MACRO				
                    if (ObjectMacroGet(ref macro, fs) == false)
                    {
                        return false;
                    }

                    obj = new StructData.StorageObjectItem();
                    obj.type = header_data.ObjectType;
                    obj.name = header_data.ObjectName;
                    obj.header_data = header_data;
                    obj.variable_data = macro;

                    // オブジェクトリストに追加
                    GlobalData.ObjectAllList.Add(obj);
                }

            }

            // あとは終了		
            GlobalData.EditInfo.multi_operation_mode = false;
            // The next multi-operation number is one past the creation number of the last
            // multi-operation object read, wrapped to 16 bits. For example, if the last such object
            // had 0x0005 in its upper 16 bits, this is 6; if it had 0xFFFF, the result wraps to 0.
            // With no multi-operation objects, created_operation stays 0 and this is 1.
            GlobalData.EditInfo.multi_unique_no = (created_operation + 1) & 0xffff;

            // The mask lists follow the last object in the file, so they can be read only after
            // the loop has consumed every record. Their results are not checked. A file that ends
            // after the objects leaves both lists empty, and the method still returns true.
            MouseMaskGet(fs);
            ViewMaskGet(fs);
            return true;
        }


        // オブジェクトデータ > ＳＯＰデータ に変換する
        // 引　　　数：fs		Ｓｏｐファイルストリーム
        // 戻り値　　：正常時 = true
        public static bool ConvertToSop(FileStream fs)
        {
            // Writes in the order ConvertFromSop reads: the header, then for each ObjectAllList
            // entry its header and type-specific body, then the mouse and view mask lists. The
            // method returns false at the first failed write, leaving the stream with everything
            // written up to that point.
            int ii;
            StructData.SOP_HEADER header;
            StructData.SOP_OBJECT_HEADER header_data;
            StructData.StorageObjectItem obj;

            StructData.SOP_OBJECT_TEXT text;
            StructData.SOP_OBJECT_TEXT_PRINTER text_printer;
            StructData.SOP_OBJECT_RECTANGLE rect;
            StructData.SOP_OBJECT_FILL fill;
            StructData.SOP_OBJECT_LINE line;
            StructData.SOP_OBJECT_IMAGE image;
            StructData.SOP_OBJECT_BARCODE_1D barcode1d;
            StructData.SOP_OBJECT_BARCODE_2D barcode2d;
            StructData.SOP_OBJECT_BARCODE_2D_SQRC barcode2dSqrc;
            StructData.SOP_OBJECT_SQRC_DATA barcode2dSqrcData;
            StructData.SOP_OBJECT_MACRO macro;

            header = new StructData.SOP_HEADER();
            // ヘッダ情報を設定
            GlobalData.SopHeader.ObjectNum = (uint)GlobalData.ObjectAllList.Count;
            EditData2.HeaderSet();
            try
            {
                // ヘッダ部分書き込み
                if (SopHeaderSet(GlobalData.SopHeader, fs) == false)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            // オブジェクト数分ループ
            for (ii = 0; ii < GlobalData.ObjectAllList.Count; ii++)
            {
                // オブジェクト取り出し
                obj = (StructData.StorageObjectItem)(GlobalData.ObjectAllList[ii]);
                header = new StructData.SOP_HEADER();
                header_data = new StructData.SOP_OBJECT_HEADER();
                text = new StructData.SOP_OBJECT_TEXT();
                text_printer = new StructData.SOP_OBJECT_TEXT_PRINTER();
                rect = new StructData.SOP_OBJECT_RECTANGLE();
                fill = new StructData.SOP_OBJECT_FILL();
                line = new StructData.SOP_OBJECT_LINE();
                image = new StructData.SOP_OBJECT_IMAGE();
                barcode1d = new StructData.SOP_OBJECT_BARCODE_1D();
                barcode2d = new StructData.SOP_OBJECT_BARCODE_2D();
                barcode2dSqrc = new StructData.SOP_OBJECT_BARCODE_2D_SQRC();
                barcode2dSqrcData = new StructData.SOP_OBJECT_SQRC_DATA();
                macro = new StructData.SOP_OBJECT_MACRO();

                // ヘッダ情報書き込み
                header_data = (StructData.SOP_OBJECT_HEADER)obj.header_data;
                try
                {
                    if (ObjectHeaderSet(header_data, fs) == false)
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }

                // OBJECT_NO has no body, matching ConvertFromSop, which reads nothing after such a
                // header. A type that matches no branch is also written as a header alone.
                if (header_data.ObjectType == (int)(StructData.ObjectType.OBJECT_NO))
                {
                }
                else if (header_data.ObjectType == (int)(StructData.ObjectType.TEXT))
                {
                    // variable_data must hold the struct that matches ObjectType. The cast is
                    // outside the try, so a mismatch throws to the caller.
                    text = (StructData.SOP_OBJECT_TEXT)obj.variable_data;
                    try
                    {
                        if (ObjectTextSet(text, fs) == false)
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                else if (header_data.ObjectType == (int)(StructData.ObjectType.PRINTER_TEXT))
                {
                    text_printer = (StructData.SOP_OBJECT_TEXT_PRINTER)obj.variable_data;
                    try
                    {
                        if (ObjectPrinterTextSet(text_printer, fs) == false)
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                else if (header_data.ObjectType == (int)(StructData.ObjectType.RECTANGLE))
                {
                    rect = (StructData.SOP_OBJECT_RECTANGLE)obj.variable_data;
                    try
                    {
                        if (ObjectRectangleSet(rect, fs) == false)
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                else if (header_data.ObjectType == (int)(StructData.ObjectType.FILL))
                {
                    fill = (StructData.SOP_OBJECT_FILL)obj.variable_data;
                    try
                    {
                        if (ObjectFillSet(fill, fs) == false)
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                else if (header_data.ObjectType == (int)(StructData.ObjectType.LINE))
                {
                    line = (StructData.SOP_OBJECT_LINE)obj.variable_data;
                    try
                    {
                        if (ObjectLineSet(line, fs) == false)
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                else if (header_data.ObjectType == (int)(StructData.ObjectType.IMAGE))
                {
                    image = (StructData.SOP_OBJECT_IMAGE)obj.variable_data;
                    try
                    {
                        if (ObjectImageSet(image, fs) == false)
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                else if (header_data.ObjectType == (int)(StructData.ObjectType.BARCODE1D))
                {
                    barcode1d = (StructData.SOP_OBJECT_BARCODE_1D)obj.variable_data;
                    try
                    {
                        if (ObjectBarcode1dSet(barcode1d, fs) == false)
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                else if (header_data.ObjectType == (int)(StructData.ObjectType.BARCODE2D))
                {
                    // For 2D barcodes, variable_data must be the merged SOP_OBJECT_BARCODE_2D_SQRC
                    // that ConvertFromSop builds, not a plain SOP_OBJECT_BARCODE_2D. It is split
                    // back into the plain record and the side struct that ObjectBarcode2dSet
                    // expects.
                    barcode2dSqrc = (StructData.SOP_OBJECT_BARCODE_2D_SQRC)obj.variable_data;
                    barcode2d.BarcodeType = barcode2dSqrc.BarcodeType;
                    barcode2d.CellSize = barcode2dSqrc.CellSize;
                    barcode2d.SymbolSize = barcode2dSqrc.SymbolSize;
                    barcode2d.EccLevel = barcode2dSqrc.EccLevel;
                    // On the SQRC path the texts and PNG go to the side struct and
                    // barcode2d.BarcodeData stays unset; ObjectBarcode2dSet does not read it on
                    // that path.
                    if (barcode2dSqrc.BarcodeType == (int)StructData.PrinterParameter.BARCODE_TYPE_SQRC)
                    {
                        barcode2dSqrcData.SqrcBarcodeDataSize = barcode2dSqrc.BarcodeDataSize;
                        barcode2dSqrcData.SqrcBarcodeData = barcode2dSqrc.BarcodeData;
                        barcode2dSqrcData.SqrcHiddenBarcodeDataSize = barcode2dSqrc.HiddenBarcodeDataSize;
                        barcode2dSqrcData.SqrcHiddenBarcodeData = barcode2dSqrc.HiddenBarcodeData;
                        barcode2dSqrcData.PngDataSize = barcode2dSqrc.PngDataSize;
                        barcode2dSqrcData.PngData = barcode2dSqrc.PngData;
                    }
                    else
                    {
                        barcode2d.BarcodeDataSize = barcode2dSqrc.BarcodeDataSize;
                        barcode2d.BarcodeData = barcode2dSqrc.BarcodeData;
                    }
                    barcode2d.SerialNumber = barcode2dSqrc.SerialNumber;
                    barcode2d.SerialNumberType = barcode2dSqrc.SerialNumberType;
                    barcode2d.SerialIncDec = barcode2dSqrc.SerialIncDec;
                    barcode2d.ObjectIncDec = barcode2dSqrc.ObjectIncDec;
                    barcode2d.SerialCounter = barcode2dSqrc.SerialCounter;
                    barcode2d.SerialFormatSize = barcode2dSqrc.SerialFormatSize;
                    barcode2d.SerialFormat = barcode2dSqrc.SerialFormat;
                    barcode2d.CounterInit = barcode2dSqrc.CounterInit;
                    barcode2d.CounterMax = barcode2dSqrc.CounterMax;
                    barcode2d.PrintSerial = barcode2dSqrc.PrintSerial;
                    barcode2d.PrintObject = barcode2dSqrc.PrintObject;
                    try
                    {
                        if (ObjectBarcode2dSet(barcode2d, barcode2dSqrcData,fs) == false)
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                else if (header_data.ObjectType == (int)(StructData.ObjectType.MACRO))
                {
                    macro = (StructData.SOP_OBJECT_MACRO)obj.variable_data;
                    try
                    {
                        if (ObjectMacroSet(macro, fs) == false)
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            // The mask lists are appended after the last object, where ConvertFromSop looks for
            // them. Their results are not checked, so the method returns true once every object is
            // written.
            MouseMaskSet(fs);
            ViewMaskSet(fs);
            return true;
        }



        /// <summary>
        /// Loads editor settings from a Shift_JIS file of key=value lines. Returns the file size in
        /// bytes, or -1 if the file cannot be opened or fully read. The four numeric settings are
        /// reset to defaults first, so keys missing from the file keep the default. The six sqrc-*
        /// settings are not reset and keep their current values when absent.
        /// </summary>
        public static int ini_file_load(string file)
        {

            // デフォルトセット(無ければ再作成する)
            GlobalData.EditInfo.image_print = DefineData.IMAGE_PRINT_ON;
            GlobalData.EditInfo.auto_save = DefineData.AUTO_SAVE_OFF;
            GlobalData.EditInfo.compress_print = DefineData.COMPRESS_PRINT_OFF;
            GlobalData.EditInfo.page_mode = DefineData.PAGE_MODE_ON;

            FileStream fs;
            int size;
            byte[] rdata;

            try
            {
                fs = new FileStream(file, FileMode.Open, FileAccess.Read);
                size = (int)fs.Length;
                rdata = new byte[size];
            }
            catch(Exception)
            {
                return -1;
            }

            // One Read call is expected to return the whole file; a shorter count is treated as a
            // failure and -1 is returned.
            int sizeRead = fs.Read(rdata, 0, size);
            if (size != sizeRead)
            {
                return -1;
            }
            int returndata = size;
            fs.Dispose();

            // Lines are split on '\n' only, and ini_file_save writes '\n' line ends. With '\r\n'
            // ends, each value keeps a trailing '\r'. Int32.Parse accepts it as trailing white
            // space, but the sqrc-* strings keep it.
            string[] items = Encoding.GetEncoding("shift_jis").GetString(rdata).Split('\n');
            foreach( string item in items )
            {
                // Only the first '=' splits, so a value may itself contain '='.
                string[] element = item.Split(new char[] { '=' }, 2);
                if (element.Length != 2)
                {
                    // Parsing stops at the first line that is not a key=value pair, including an
                    // empty trailing line. Keys after that line keep their defaults.
                    break;
                }
                // Each line is tested against every key, so key order in the file does not matter.
                // A repeated key keeps its last value, and an unknown key is ignored.
                if (element[0].CompareTo("image-print")==0)
                {
                    int ii;
                    try
                    {
                        // A value that does not parse as an integer sets the setting to 0, not to
                        // its default; image-print=on stores 0 rather than IMAGE_PRINT_ON.
                        ii = Int32.Parse(element[1]);
                    }
                    catch (Exception)
                    {
                        ii = 0;
                    }
                    GlobalData.EditInfo.image_print = ii;		
                }
                if (element[0].CompareTo("auto-save")==0)
                {
                    int ii;
                    try
                    {
                        ii = Int32.Parse(element[1]);
                    }
                    catch (Exception)
                    {
                        ii = 0;
                    }
                    GlobalData.EditInfo.auto_save = ii;		
                }
                if (element[0].CompareTo("compress-print")==0)
                {
                    int ii;
                    try
                    {
                        ii = Int32.Parse(element[1]);
                    }
                    catch (Exception)
                    {
                        ii = 0;
                    }
                    GlobalData.EditInfo.compress_print = ii;		
                }
                if (element[0].CompareTo("page-mode")==0)
                {
                    int ii;
                    try
                    {
                        ii = Int32.Parse(element[1]);
                    }
                    catch (Exception)
                    {
                        ii = 0;
                    }
                    GlobalData.EditInfo.page_mode = ii;		
                }
                // 	Sqrc判定サーバの設定
                if (element[0].CompareTo("sqrc-jwt-URL") == 0)
                {
                    // The sqrc-* values are stored as the raw text after the first '=', with no
                    // trimming or parsing.
                    GlobalData.EditInfo.SQRC_JWT_URL = element[1];
                }
                if (element[0].CompareTo("sqrc-license-URL") == 0)
                {
                    GlobalData.EditInfo.SQRC_LICENSE_URL = element[1];
                }
                if (element[0].CompareTo("sqrc-jwt-KEY") == 0)
                {
                    GlobalData.EditInfo.SQRC_JWT_KEY = element[1];
                }
                if (element[0].CompareTo("sqrc-license-KEY") == 0)
                {
                    GlobalData.EditInfo.SQRC_LICENSE_KEY = element[1];
                }
                if (element[0].CompareTo("sqrc-server") == 0)
                {
                    GlobalData.EditInfo.SQRC_SERVER = element[1];
                }
                if (element[0].CompareTo("sqrc-encrypt") == 0)
                {
                    GlobalData.EditInfo.SQRC_ENCRYPT_KEY = element[1];
                }
            }
            return( returndata );
        }

        /// <summary>
        /// Writes all ten settings as key=value lines in the form ini_file_load reads. CreateNew
        /// fails if the file exists, and Truncate then empties it. If both opens fail, the method
        /// returns false without writing.
        /// </summary>
        public static bool ini_file_save(string file)
        {

            FileStream fs;

            try
            {
                fs = new FileStream(file, FileMode.CreateNew, FileAccess.Write, FileShare.None);
            }
            catch
            {
                try
                {
                    fs = new FileStream(file, FileMode.Truncate, FileAccess.Write, FileShare.None);
                }
                catch
                {
                    return false;
                }
            }

            // Every line, including the last, ends in '\n', so splitting the file yields a final
            // empty line. ini_file_load treats that line as the end of the settings.
            byte[] lineFeed = Encoding.GetEncoding("shift_jis").GetBytes("\n");
            byte[] wk_data = Encoding.GetEncoding("shift_jis").GetBytes("image-print=" + GlobalData.EditInfo.image_print.ToString());
            fs.Write( wk_data, 0, wk_data.Length );
            fs.Write(lineFeed, 0, lineFeed.Length);
            wk_data = Encoding.GetEncoding("shift_jis").GetBytes("auto-save=" + GlobalData.EditInfo.auto_save.ToString());
            fs.Write(wk_data, 0, wk_data.Length);
            fs.Write(lineFeed, 0, lineFeed.Length);
            wk_data = Encoding.GetEncoding("shift_jis").GetBytes("compress-print=" + GlobalData.EditInfo.compress_print.ToString());
            fs.Write(wk_data, 0, wk_data.Length);
            fs.Write(lineFeed, 0, lineFeed.Length);
            wk_data = Encoding.GetEncoding("shift_jis").GetBytes("page-mode=" + GlobalData.EditInfo.page_mode.ToString());
            fs.Write(wk_data, 0, wk_data.Length);
            fs.Write(lineFeed, 0, lineFeed.Length);
            // sqrcのサーバ設定は現在値をそのまま書き込むので
            // 後の追加変更などが可能になる。
            wk_data = Encoding.GetEncoding("shift_jis").GetBytes("sqrc-jwt-URL=" + GlobalData.EditInfo.SQRC_JWT_URL);
            fs.Write(wk_data, 0, wk_data.Length);
            fs.Write(lineFeed, 0, lineFeed.Length);
            wk_data = Encoding.GetEncoding("shift_jis").GetBytes("sqrc-license-URL=" + GlobalData.EditInfo.SQRC_LICENSE_URL);
            fs.Write(wk_data, 0, wk_data.Length);
            fs.Write(lineFeed, 0, lineFeed.Length);
            wk_data = Encoding.GetEncoding("shift_jis").GetBytes("sqrc-server=" + GlobalData.EditInfo.SQRC_SERVER);
            fs.Write(wk_data, 0, wk_data.Length);
            fs.Write(lineFeed, 0, lineFeed.Length);
            wk_data = Encoding.GetEncoding("shift_jis").GetBytes("sqrc-jwt-KEY=" + GlobalData.EditInfo.SQRC_JWT_KEY);
            fs.Write(wk_data, 0, wk_data.Length);
            fs.Write(lineFeed, 0, lineFeed.Length);
            wk_data = Encoding.GetEncoding("shift_jis").GetBytes("sqrc-license-KEY=" + GlobalData.EditInfo.SQRC_LICENSE_KEY);
            fs.Write(wk_data, 0, wk_data.Length);
            fs.Write(lineFeed, 0, lineFeed.Length);
            wk_data = Encoding.GetEncoding("shift_jis").GetBytes("sqrc-encrypt=" + GlobalData.EditInfo.SQRC_ENCRYPT_KEY);
            fs.Write(wk_data, 0, wk_data.Length);
            fs.Write(lineFeed, 0, lineFeed.Length);
            fs.Dispose();
            return (true);
        }

        /// <summary>
        /// Reads a one-byte length and an ASCII init string, then three sections. Each section is a
        /// 16-byte zero-padded Shift_JIS title, a 32-bit item count and that many items. sort_list
        /// and text each need three slots, and sort_list's entries must be non-null lists;
        /// otherwise the access throws and the method returns false.
        /// </summary>
        static bool StandaloneMacroGet(ref ArrayList[] sort_list, ref string[] text, ref string init, FileStream fs)
        {
            byte[] work;
            int ii, jj, kk;
            BinaryReader reader = new BinaryReader(fs);

            byte[] strWork = new byte[128];
            try
            {
                byte init_length =  reader.ReadByte();
                work = reader.ReadBytes(init_length);
                init = Encoding.ASCII.GetString(work);

                for (ii = 0; ii < 3; ii++)
                {
                    // All three lists are cleared before any section is read, so a failure partway
                    // leaves earlier sections filled and later ones empty.
                    sort_list[ii].Clear();
                }

                for (ii = 0; ii < 3; ii++)
                {
                    work = reader.ReadBytes(16);
                    // The title ends at its first zero byte. A 5-byte title followed by 11 zeros
                    // gives jj = 5. A title filling all 16 bytes has no zero, so jj reaches 16 and
                    // the whole field is used.
                    for (jj = 0; jj < work.Length; jj++)
                    {
                        if (work[jj] == 0) break;
                    }

                    byte[] Title = new byte[jj];
                    for (jj = 0; jj < Title.Length; jj++)
                    {
                        Title[jj] = work[jj];
                    }
                    text[ii] = Encoding.GetEncoding("shift_jis").GetString(Title);
                    // Each item is src, num, six parameters, a zero-terminated string and then
                    // quant. item.parameter gets exactly six slots to match.
                    int itemNum = reader.ReadInt32();
                    for (jj = 0; jj < itemNum; jj++)
                    {
                        StructData._StdDocMacroDestList item;
                        item = new StructData._StdDocMacroDestList();
                        item.parameter = new int[6];
                        item.src = reader.ReadInt32();
                        item.num = reader.ReadInt32();
                        item.parameter[0] = reader.ReadInt32();
                        item.parameter[1] = reader.ReadInt32();
                        item.parameter[2] = reader.ReadInt32();
                        item.parameter[3] = reader.ReadInt32();
                        item.parameter[4] = reader.ReadInt32();
                        item.parameter[5] = reader.ReadInt32();
                        // Bytes are read one at a time up to the zero terminator, which is
                        // consumed but not stored, so kk ends as the string length. At most
                        // strWork.Length bytes are taken. If none of them is zero, kk is 128 and
                        // no terminator has been consumed.
                        for (kk = 0; kk < strWork.Length; kk++)
                        {
                            var b0 = reader.ReadByte();
                            strWork[kk] = b0;
                            if (b0 == 0x00)
                            {
                                break;
                            }
                        }
                        // The string is decoded as UTF-8, while StandaloneMacroSet encodes it as
                        // ASCII. ASCII text reads back unchanged because ASCII is a subset of
                        // UTF-8.
                        item.str = Encoding.GetEncoding("utf-8").GetString(strWork, 0, kk);
                        item.quant = reader.ReadInt32();
                        sort_list[ii].Add(item);
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the layout StandaloneMacroGet reads. An empty init is written as "1". Its length
        /// is stored in a single byte, which the reader uses as the count, so at most 255 bytes can
        /// be read back.
        /// </summary>
        static bool StandaloneMacroSet(ArrayList[] sort_list, string[] text, string init, FileStream fs)
        {
            byte[] work;
            int ii, jj, kk;
            BinaryWriter writer = new BinaryWriter(fs);
            StructData._StdDocMacroDestList item;
            byte[] titleWork = new byte[16];

            try
            {
                // Init is compared with the empty string only, so a null init goes to GetBytes and
                // ends as false.
                if (init != "")
                {
                    work = Encoding.ASCII.GetBytes(init);
                }
                else
                {
                    work = Encoding.ASCII.GetBytes("1");
                }
                byte init_size = (byte)work.Length;
                writer.Write(init_size);
                writer.Write(work);
                for (ii = 0; ii < 3; ii++)
                {
                    int listsize = sort_list[ii].Count;
                    //テキスト
                    for (kk = 0; kk < titleWork.Length; kk++)
                    {
                        titleWork[kk] = (byte)'\0';
                    }
                    // titleWork is reused for all three sections and was just zeroed. A shorter
                    // title therefore leaves zero padding, which the reader uses as its end
                    // marker.
                    byte[] titleBytes = Encoding.GetEncoding("Shift_JIS").GetBytes(text[ii]);
                    // A title longer than 16 Shift_JIS bytes overflows titleWork and throws, which
                    // is caught as false after part of the file is written.
                    for (kk = 0; kk < titleBytes.Length; kk++)
                    {
                        titleWork[kk] = titleBytes[kk];
                    }
                    writer.Write(titleWork);

                    writer.Write(listsize);
                    for (jj = 0; jj < listsize; jj++)
                    {
                        item = (StructData._StdDocMacroDestList)sort_list[ii][jj];
                        writer.Write(item.src);
                        writer.Write(item.num);
                        writer.Write(item.parameter[0]);
                        writer.Write(item.parameter[1]);
                        writer.Write(item.parameter[2]);
                        writer.Write(item.parameter[3]);
                        writer.Write(item.parameter[4]);
                        writer.Write(item.parameter[5]);
                        // A null or empty str writes only the terminator, which reads back as an
                        // empty string. Encoding.ASCII writes '?' for any non-ASCII character, so
                        // only ASCII text survives the round trip.
                        if ((item.str != null) && (item.str != ""))
                        {
                            byte[] strBytes = Encoding.ASCII.GetBytes(item.str);
                            writer.Write(strBytes);
                        }
                        writer.Write((byte)0);
                        writer.Write(item.quant);
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resolves file against the folder of GlobalData.EditInfo.file_name. When that name has no
        /// folder part, as with "layout.sop", Path.GetDirectoryName gives "" and the desktop folder
        /// is used instead. Open and read errors both return false.
        /// </summary>
        public static bool StandaloneMacroFileLoad(string file, ref ArrayList[] sort_list, ref string[] text, ref string init)
        {
            FileStream fs;
            bool result = false;


            string dir = Path.GetDirectoryName(GlobalData.EditInfo.file_name);
            string full_path;
            if (dir == "")
            {
                full_path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + "\\" + file;
            }
            else
            {
                full_path = dir + "\\" + file;
            }

            try
            {
                fs = new FileStream(full_path, FileMode.Open, FileAccess.Read);
                result = StandaloneMacroGet(ref sort_list, ref text, ref init, fs);
                fs.Dispose();
            }
            catch
            {
                return false; 
            }
            return result;
        }

        /// <summary>
        /// Uses the same folder rule as StandaloneMacroFileLoad. An existing file is truncated and
        /// an absent one created. The StandaloneMacroSet result is returned after the stream is
        /// disposed, which flushes the written bytes.
        /// </summary>
        public static bool StandaloneMacroFileSave(string file, ArrayList[] sort_list, string[] text, string init)
        {
            FileStream fs = null;
            string dir = Path.GetDirectoryName(GlobalData.EditInfo.file_name);
            string full_path;
            if (dir == "")
            {
                full_path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + "\\" + file;
            }
            else
            {
                full_path = dir + "\\" + file;
            }

            try
            {
                if (File.Exists(full_path))
                {
                    fs = new FileStream(full_path, FileMode.Truncate, FileAccess.Write);
                }
                else
                {
                    fs = new FileStream(full_path, FileMode.CreateNew, FileAccess.Write);
                }
            }
            catch
            {
                return false;
            }
            bool result = StandaloneMacroSet(sort_list, text, init, fs);
            fs.Dispose();
            return result;
        }

        /// <summary>
        /// Loads an image using the same folder rule as the macro files; on failure bmp is set to
        /// null and false is returned. A Bitmap built from a path keeps that file open until the
        /// Bitmap is disposed. Meanwhile ImageFileSave or ImageFileDelete on the same name cannot
        /// replace or remove it.
        /// </summary>
        public static bool ImageFileLoad(string file, ref Bitmap bmp)
        {
            string dir = Path.GetDirectoryName(GlobalData.EditInfo.file_name);
            string full_path;
            if (dir == "")
            {
                full_path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + "\\" + file;
            }
            else
            {
                full_path = dir + "\\" + file;
            }
            try
            {
                bmp = new Bitmap(full_path);
            }
            catch
            {
                bmp = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves in PNG format whatever the extension of file, so "logo.bmp" receives PNG data. A
        /// null bmp throws inside the try and returns false, as does a save into a missing folder
        /// or a locked file.
        /// </summary>
        public static bool ImageFileSave(string file, Bitmap bmp)
        {
            string dir = Path.GetDirectoryName(GlobalData.EditInfo.file_name);
            string full_path;
            if (dir == "")
            {
                full_path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + "\\" + file;
            }
            else
            {
                full_path = dir + "\\" + file;
            }
            try
            {
                bmp.Save(full_path, ImageFormat.Png);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes the image found by the same folder rule. FileInfo.Delete does nothing when the
        /// file is absent, so a missing file returns true. False means the delete itself threw, for
        /// example on a read-only or open file.
        /// </summary>
        public static bool ImageFileDelete(string file)
        {
            string dir = Path.GetDirectoryName(GlobalData.EditInfo.file_name);
            string full_path;
            if (dir == "")
            {
                full_path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + "\\" + file;
            }
            else
            {
                full_path = dir + "\\" + file;
            }
            try
            {
                FileInfo fi = new FileInfo(full_path);
                fi.Delete();
            }
            catch
            {
                return false;
            }
            return true;
        }

    }
}
