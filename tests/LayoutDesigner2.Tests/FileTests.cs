using System.IO;
using LayoutDesigner2;
using Xunit;

namespace LayoutDesigner2.Tests
{
    public class FileTests
    {
        static StructData.StorageObjectItem Item(string name)
        {
            return (StructData.StorageObjectItem)GlobalData.ObjectAllList[EditData2.ObjectNameCheck(name)];
        }

        static StructData.SOP_OBJECT_HEADER Header(string name)
        {
            return (StructData.SOP_OBJECT_HEADER)Item(name).header_data;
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
            GlobalData.BarcodeInfo.barcode_type = DefineData.BARCODE2D_TYPE_QRCODE;
            string qr = ViewTests.Add(StructData.SOP_COMPONENT_TYPE.BARCODE_2D_SQRC, 100, 200, 50, 50);
            GlobalData.CommandInfo.compo_name = "";
            string macro = ViewTests.AddMacro();
            GlobalData.MouseMaskList.Add(rect);
            GlobalData.ViewMaskList.Add(fill);
            GlobalData.HeaderInfo.Zoom = 150;
            GlobalData.HeaderInfo.PageWidth = 600;
            GlobalData.HeaderInfo.Printer = (ushort)DefineData.PRINTER_SM4_21;
            GlobalData.ConfigInfo.grid = 24;
            GlobalData.ConfigInfo.grid_view = true;
            string file = Path.Combine(Path.GetTempPath(), "viewtests.sop");
            File.Delete(file);
            GlobalData.EditInfo.file_name = file;
            new FileData().OverWrite();   // File > Save
            new FileData().OverWrite();   // and again over the existing file

            EditData2.NewEdit();
            GlobalData.ConfigInfo.grid = 16;
            GlobalData.ConfigInfo.grid_view = false;
            new FileData().FileLoad(file);

            Assert.Equal(150, GlobalData.HeaderInfo.Zoom);
            Assert.Equal(600u, GlobalData.HeaderInfo.PageWidth);
            Assert.Equal((ushort)DefineData.PRINTER_SM4_21, GlobalData.HeaderInfo.Printer);
            Assert.Equal(24, GlobalData.ConfigInfo.grid);
            Assert.True(GlobalData.ConfigInfo.grid_view);
            Assert.Equal(new[] { rect }, GlobalData.MouseMaskList.ToArray());
            Assert.Equal(new[] { fill }, GlobalData.ViewMaskList.ToArray());
            Assert.Equal(10, GlobalData.ObjectViewList.Count);

            var t = (StructData.SOP_OBJECT_TEXT)Item(text).variable_data;
            Assert.Equal(new object[] { "HH", "MS Gothic", 20u, 1u }, new object[] { t.Text, t.FontName, t.FontSize, t.FontBold });
            var p = (StructData.SOP_OBJECT_TEXT_PRINTER)Item(ptext).variable_data;
            Assert.Equal(new object[] { "AB", 1u, 1u }, new object[] { p.Text, p.FontUnderline, Header(ptext).ObjectAngle });
            var r = (StructData.SOP_OBJECT_RECTANGLE)Item(rect).variable_data;
            Assert.Equal(3u, r.LinwWidth);
            Assert.Equal(new uint[] { 300, 10, 80, 50 }, new[] { Header(rect).ObjectStartX, Header(rect).ObjectStartY, Header(rect).ObjectWidth, Header(rect).ObjectHeight });
            Assert.Equal((uint)DefineData.FILL_COLOR_REVERSE, ((StructData.SOP_OBJECT_FILL)Item(fill).variable_data).FillColor);
            Assert.Equal(new uint[] { 10, 100, 200, 120 }, new[] { Header(line).ObjectStartX, Header(line).ObjectStartY, Header(line).ObjectEndX, Header(line).ObjectEndY });
            Assert.Equal(2u, ((StructData.SOP_OBJECT_LINE)Item(line).variable_data).LinwWidth);
            var im = (StructData.SOP_OBJECT_IMAGE)Item(image).variable_data;
            Assert.Equal(new byte[] { 0, 0, 0, 255, 255, 255, 255, 255 }, im.OriginalData);
            Assert.Equal(new[] { 2, 1, 8 }, new[] { im.OriginalWidth, im.OriginalHeight, im.OriginalLineSize });
            var b1 = (StructData.SOP_OBJECT_BARCODE_1D)Item(bar1).variable_data;
            Assert.Equal(new object[] { DefineData.BARCODE1D_TYPE_CODE39, "ABC-123", 2 }, new object[] { b1.BarcodeType, b1.BarcodeData, b1.BarWidth });
            var s = (StructData.SOP_OBJECT_BARCODE_2D_SQRC)Item(sqrc).variable_data;
            Assert.Equal(new object[] { DefineData.BARCODE2D_TYPE_SQRC, "public", "hidden", 3, 2, 1 },
                new object[] { s.BarcodeType, s.BarcodeData, s.HiddenBarcodeData, s.CellSize, s.SymbolSize, s.EccLevel });
            Assert.Equal(ViewTests.BlackPng(10), s.PngData);
            var q = (StructData.SOP_OBJECT_BARCODE_2D_SQRC)Item(qr).variable_data;
            Assert.Equal(new object[] { DefineData.BARCODE2D_TYPE_QRCODE, "public" }, new object[] { q.BarcodeType, q.BarcodeData });
            Assert.Equal((uint)StructData.SOP_COMPONENT_TYPE.MACRO, Item(macro).type);
            // The opened layout is drawn: the SQRC picture is on the page.
            Assert.Equal(System.Drawing.Color.Black.ToArgb(), GlobalData.EditInfo.edit_bitmap.GetPixel(15, 205).ToArgb());
        }
    }
}
