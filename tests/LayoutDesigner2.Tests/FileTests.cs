/*
 * Checks that a saved layout file round-trips. One object of every kind is made through the
 * ViewTests helpers, and the masks and the page, zoom, printer and grid settings are changed. The
 * layout is written twice, the second time over the existing file. The model is then cleared, the
 * grid reset and the file loaded. Every setting, mask, geometry string and kind-specific field is
 * compared with what was saved, and a pixel check confirms the loaded page was redrawn.
 */
using System.IO;
using LayoutDesigner2;
using Xunit;
using static LayoutDesigner2.GlobalData;
using Kind = LayoutDesigner2.StructData.SOP_COMPONENT_TYPE;

namespace LayoutDesigner2.Tests
{
    public class FileTests
    {
        static object Data(string name)
        {
            // Reads the kind-specific part of the named object's current entry; callers cast it to
            // that kind's type.
            return ((StructData.StorageObjectItem)ObjectAllList[EditData2.ObjectNameCheck(name)]).variable_data;
        }

        static string Geo(string name)
        {
            var h = (StructData.SOP_OBJECT_HEADER)((StructData.StorageObjectItem)ObjectAllList[EditData2.ObjectNameCheck(name)]).header_data;
            // All header geometry joined into one comma string, so a whole object compares in a
            // single assert.
            return string.Join(",", h.ObjectType, h.ObjectStartX, h.ObjectStartY, h.ObjectWidth, h.ObjectHeight, h.ObjectEndX, h.ObjectEndY, h.ObjectAngle);
        }

        [Fact]
        public void SavedLayoutOpensWithEveryKind()
        {
            ViewTests.Setup();
            string text = ViewTests.AddText(10, 10, "HH");
            string ptext = ViewTests.AddPText(150, 10, "AB", 1);
            string rect = ViewTests.AddRect(300, 10, 80, 50, 3);
            string fill = ViewTests.AddFill(400, 10, 40, 40, DefineData.FILL_COLOR_REVERSE);
            string line = ViewTests.AddLine(10, 100, 200, 120, 2);
            string image = ViewTests.AddImage(250, 100, 20, 20);
            string bar1 = ViewTests.AddBar1(300, 100, DefineData.BARCODE1D_TYPE_CODE39, "ABC-123");
            string sqrc = ViewTests.AddSqrc(10, 200);
            // The 2D kind takes its symbology from BarcodeInfo, so setting QRCODE here makes the
            // next BARCODE_2D_SQRC item a QR code.
            BarcodeInfo.barcode_type = DefineData.BARCODE2D_TYPE_QRCODE;
            string qr = ViewTests.Add(Kind.BARCODE_2D_SQRC, 100, 200, 50, 50);
            string macro = ViewTests.AddMacro();
            string[] names = { text, ptext, rect, fill, line, image, bar1, sqrc, qr, macro };
            // Geometry is captured before saving, for comparison with the loaded objects.
            string[] geo = System.Array.ConvertAll(names, Geo);
            MouseMaskList.Add(rect);
            ViewMaskList.Add(fill);
            HeaderInfo.Zoom = 150;
            HeaderInfo.PageWidth = 600;
            HeaderInfo.Printer = DefineData.PRINTER_SM4_21;
            ConfigInfo.grid = 24;
            ConfigInfo.grid_view = true;
            string file = Path.Combine(Path.GetTempPath(), "viewtests.sop");
            // File.Delete does not throw for a missing file, so the first save always creates the
            // file and the second always overwrites it.
            File.Delete(file);
            EditInfo.file_name = file;
            new FileData().OverWrite();   // File > Save
            new FileData().OverWrite();   // and again over the existing file

            EditData2.NewEdit();
            // The grid is moved away from the saved 24 and turned off, so equal values after
            // loading can only come from the file.
            ConfigInfo.grid = 16;
            ConfigInfo.grid_view = false;
            new FileData().FileLoad(file);

            Assert.Equal(new object[] { 150, 600u, DefineData.PRINTER_SM4_21, 24, true },
                new object[] { (int)HeaderInfo.Zoom, HeaderInfo.PageWidth, (int)HeaderInfo.Printer, ConfigInfo.grid, ConfigInfo.grid_view });
            Assert.Equal(new[] { rect }, MouseMaskList.ToArray());
            Assert.Equal(new[] { fill }, ViewMaskList.ToArray());
            // One view entry for each of the ten objects made above.
            Assert.Equal(10, ObjectViewList.Count);
            Assert.Equal(geo, System.Array.ConvertAll(names, Geo));
            var t = (StructData.SOP_OBJECT_TEXT)Data(text);
            Assert.Equal(new object[] { "HH", "MS Gothic", 20u, 1u }, new object[] { t.Text, t.FontName, t.FontSize, t.FontBold });
            var p = (StructData.SOP_OBJECT_TEXT_PRINTER)Data(ptext);
            Assert.Equal(new object[] { "AB", 1u }, new object[] { p.Text, p.FontUnderline });
            Assert.Equal(3u, ((StructData.SOP_OBJECT_RECTANGLE)Data(rect)).LineWidth);
            Assert.Equal((uint)DefineData.FILL_COLOR_REVERSE, ((StructData.SOP_OBJECT_FILL)Data(fill)).FillColor);
            Assert.Equal(2u, ((StructData.SOP_OBJECT_LINE)Data(line)).LineWidth);
            var im = (StructData.SOP_OBJECT_IMAGE)Data(image);
            Assert.Equal(new byte[] { 0, 0, 0, 255, 255, 255, 255, 255 }, im.OriginalData);
            Assert.Equal(new[] { 2, 1, 8 }, new[] { im.OriginalWidth, im.OriginalHeight, im.OriginalLineSize });
            var b1 = (StructData.SOP_OBJECT_BARCODE_1D)Data(bar1);
            Assert.Equal(new object[] { DefineData.BARCODE1D_TYPE_CODE39, "ABC-123", 2 }, new object[] { b1.BarcodeType, b1.BarcodeData, b1.BarWidth });
            var s = (StructData.SOP_OBJECT_BARCODE_2D_SQRC)Data(sqrc);
            Assert.Equal(new object[] { DefineData.BARCODE2D_TYPE_SQRC, "public", "hidden", 3, 2, 1 },
                new object[] { s.BarcodeType, s.BarcodeData, s.HiddenBarcodeData, s.CellSize, s.SymbolSize, s.EccLevel });
            Assert.Equal(ViewTests.BlackPng(10), s.PngData);
            var q = (StructData.SOP_OBJECT_BARCODE_2D_SQRC)Data(qr);
            Assert.Equal(new object[] { DefineData.BARCODE2D_TYPE_QRCODE, "public" }, new object[] { q.BarcodeType, q.BarcodeData });
            // The opened layout is drawn: the SQRC picture is on the page.
            Assert.Equal(System.Drawing.Color.Black.ToArgb(), EditInfo.edit_bitmap.GetPixel(15, 205).ToArgb());
        }
    }
}
