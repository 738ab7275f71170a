/*
 * Creates and edits layout objects through the rectangle, fill and barcode dialogs. An empty name
 * in the matching GlobalData.EditInfo field plus a MouseUI rectangle means create, and an existing
 * name means edit that object. Each dialog is shown modally by UiHelper with a driver that fills
 * controls by name and presses OK, while the messages shown are collected. Results are read from
 * the last item in GlobalData.ObjectAllList, split into its header (position and size) and its
 * type-specific variable data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LayoutDesigner2;
using Xunit;

namespace LayoutDesigner2.Tests
{
    /// <summary>
    /// RectForm, FillForm, Barcode1dForm, Barcode2dForm opened as MainForm opens them.
    /// </summary>
    public class ShapeAndBarcodeDialogTests
    {
        static T Ctl<T>(Form f, string name) where T : Control
        {
            // Finds the first control with that name anywhere in the form; First throws if there
            // is none.
            return (T)UiHelper.AllControls(f).First(c => c.Name == name);
        }

        static void Set(Form f, string name, string text) { Ctl<TextBox>(f, name).Text = text; }
        /// <summary>
        /// The barcode type constants are one more than their combo index, so callers pass the
        /// constant minus 1.
        /// </summary>
        static void Pick(Form f, string name, int index) { Ctl<ComboBox>(f, name).SelectedIndex = index; }
        static void Ok(Form f) { Ctl<Button>(f, "buttonOK").PerformClick(); }

        static StructData.StorageObjectItem Last()
        {
            // A created object is read from the end of the list, and so is an edited one.
            return (StructData.StorageObjectItem)GlobalData.ObjectAllList[GlobalData.ObjectAllList.Count - 1];
        }

        static StructData.SOP_OBJECT_HEADER Header(StructData.StorageObjectItem item)
        {
            return (StructData.SOP_OBJECT_HEADER)item.header_data;
        }

        // Drag-create (MouseUp_Make): name field cleared, MouseUI.rect set, dialog opened.
        static List<string> Open(Form form, Action<Form> drive, Rectangle? rect = null)
        {
            // Left out for an edit, where the test zeroes MouseUI.rect itself.
            if (rect.HasValue) GlobalData.MouseUI.rect = rect.Value;
            var messages = new List<string>();
            UiHelper.ShowDialog(form, drive, messages);
            form.Dispose();
            return messages;
        }

        [Fact]
        public void RectIsCreatedAndChangedThroughProperties()
        {
            CoreTests.NewLayout();
            GlobalData.EditInfo.rect = "";
            // A 100 x 50 box at 10,20 with line width 3 and corner index 1.
            Open(new RectForm(), f => { Set(f, "textBoxLineWidth", "3"); Pick(f, "comboBoxCorner", 1); Ok(f); }, new Rectangle(10, 20, 100, 50));
            var item = Last();
            var rect = (StructData.SOP_OBJECT_RECTANGLE)item.variable_data;
            Assert.Equal((uint)StructData.SOP_COMPONENT_TYPE.RECT, item.type);
            Assert.Equal(new uint[] { 10, 20, 100, 50, 3, 1 }, new[] { Header(item).ObjectStartX, Header(item).ObjectStartY, Header(item).ObjectWidth, Header(item).ObjectHeight, rect.LineWidth, rect.CornerType });

            // Properties: MouseUI zeroed by SelectEndProc, the dialog loads the object itself.
            GlobalData.MouseUI.rect = Rectangle.Empty;
            // A non-empty name makes RectForm open on that object.
            GlobalData.EditInfo.rect = item.name;
            string x = null;
            // With MouseUI zeroed, X still reads 10, so the dialog loaded the object's own values.
            Open(new RectForm(), f => { x = Ctl<TextBox>(f, "textBoxX").Text; Set(f, "textBoxWidth", "200"); Pick(f, "comboBoxLineType", 2); Ok(f); });
            Assert.Equal("10", x);
            var changed = Last();
            Assert.Equal(item.name, changed.name);
            // The edited object is marked EDIT_DATA, and its untouched line width stays 3.
            Assert.Equal((uint)StructData.ObjectInputType.EDIT_DATA, Header(changed).OperationType);
            Assert.Equal(200u, Header(changed).ObjectWidth);
            Assert.Equal(2u, ((StructData.SOP_OBJECT_RECTANGLE)changed.variable_data).LineType);
            Assert.Equal(3u, ((StructData.SOP_OBJECT_RECTANGLE)changed.variable_data).LineWidth);
        }

        [Fact]
        public void FillIsCreatedAndCancelChangesNothing()
        {
            CoreTests.NewLayout();
            GlobalData.EditInfo.fill = "";
            Open(new FillForm(), f => { Pick(f, "comboBoxColor", DefineData.FILL_COLOR_REVERSE); Ok(f); }, new Rectangle(0, 0, 100, 100));
            var item = Last();
            Assert.Equal((uint)StructData.SOP_COMPONENT_TYPE.FILL, item.type);
            Assert.Equal((uint)DefineData.FILL_COLOR_REVERSE, ((StructData.SOP_OBJECT_FILL)item.variable_data).FillColor);

            int count = GlobalData.ObjectAllList.Count;
            GlobalData.EditInfo.fill = item.name;
            // Neither Cancel nor closing the window may add or replace an object, so the count is
            // unchanged.
            Open(new FillForm(), f => { Pick(f, "comboBoxColor", 0); Ctl<Button>(f, "buttonCANCEL").PerformClick(); });
            Open(new FillForm(), f => { Pick(f, "comboBoxColor", 0); f.Close(); });
            Assert.Equal(count, GlobalData.ObjectAllList.Count);
        }

        [Theory]
        [InlineData("en-US", "The object does not fit on the page.")]
        [InlineData("ja-JP", "オブジェクトが用紙に収まりません。")]
        public void BoxOffThePageIsRefusedAndTheDialogStaysOpen(string lang, string message)
        {
            CoreTests.NewLayout(lang);
            GlobalData.EditInfo.rect = "";
            bool open = false;
            // X 500 plus width 100 reaches 600, past the default page width, so OK is refused and
            // the form stays visible.
            var messages = Open(new RectForm(), f => { Set(f, "textBoxX", "500"); Ok(f); open = f.Visible; }, new Rectangle(0, 0, 100, 100));
            Assert.True(open);
            Assert.Equal(new[] { message }, messages);
            Assert.Equal(0, GlobalData.ObjectAllList.Count);
        }

        [Fact]
        public void Barcode1dIsSizedFromTheDrawingAndRefusesBadData()
        {
            CoreTests.NewLayout();
            GlobalData.EditInfo.barcode1 = "";
            var messages = Open(new Barcode1dForm(), f =>
            {
                // Data with a letter is refused for JAN13 and the dialog stays open. The second OK
                // succeeds with valid data, bar height 50 and HRI option 2.
                Pick(f, "comboBoxType", DefineData.BARCODE1D_TYPE_JAN13 - 1);
                Set(f, "textBoxData", "49012345678A");
                Ok(f);
                Set(f, "textBoxData", "490123456789");
                Set(f, "textBoxBarHeight", "50");
                Pick(f, "comboBoxHri", 2);
                Ok(f);
            }, new Rectangle(0, 0, 100, 100));
            Assert.Equal(new[] { "The data cannot be used for this barcode type." }, messages);
            var item = Last();
            var bar = (StructData.SOP_OBJECT_BARCODE_1D)item.variable_data;
            // The expected width comes from drawing the same data with the barcode library at the
            // stored bar width; the height must be the bar height 50 plus 28.
            var api = new MeldaVan.BarcodeAPI();
            api.SetBarcodeWidth(bar.BarWidth); api.SetBarcodeHeight(50); api.SetHriSetting(2);
            var bmp = api.DrawJan13("490123456789");
            Assert.Equal(new[] { DefineData.BARCODE1D_TYPE_JAN13, 2 }, new[] { bar.BarcodeType, bar.HriLocate });
            Assert.Equal("490123456789", bar.BarcodeData);
            Assert.Equal(new uint[] { (uint)bmp.Width, 50 + 28 }, new[] { Header(item).ObjectWidth, Header(item).ObjectHeight });

            // Properties: CODE128 with a serial number; "{B" becomes the start code 104.
            GlobalData.EditInfo.barcode1 = item.name;
            // The edit dialog must show the stored bar height.
            string height = null;
            Open(new Barcode1dForm(), f =>
            {
                height = Ctl<TextBox>(f, "textBoxBarHeight").Text;
                // Switching to CODE128 with serial start 7 and format 0000 stores start code 104
                // followed by 0007; the width must then be 78.
                Pick(f, "comboBoxType", DefineData.BARCODE1D_TYPE_CODE128 - 1);
                Pick(f, "comboBoxAngle", 1);
                Ctl<CheckBox>(f, "checkBoxSerial").Checked = true;
                Set(f, "textBoxSerialInit", "7");
                Set(f, "textBoxSerialFormat", "0000");
                Ok(f);
            });
            Assert.Equal("50", height);
            bar = (StructData.SOP_OBJECT_BARCODE_1D)Last().variable_data;
            Assert.Equal((char)104 + "0007", bar.BarcodeData);
            Assert.Equal(1u, bar.SerialNumber);
            Assert.Equal(78u, Header(Last()).ObjectWidth);
        }

        [Fact]
        public void Barcode2dQrIsCreatedAndChanged()
        {
            CoreTests.NewLayout();
            GlobalData.EditInfo.barcode2 = "";
            // Cell size index 3 and data HELLO give a square QR object at least 21 * 4 = 84 dots
            // wide.
            var messages = Open(new Barcode2dForm(), f => { Pick(f, "comboBoxCellSize", 3); Set(f, "textBoxData", "HELLO"); Ok(f); }, new Rectangle(0, 0, 100, 100));
            Assert.Empty(messages);
            var item = Last();
            var bar = (StructData.SOP_OBJECT_BARCODE_2D_SQRC)item.variable_data;
            Assert.Equal(new[] { DefineData.BARCODE2D_TYPE_QRCODE, 3 }, new[] { bar.BarcodeType, bar.CellSize });
            Assert.Equal(Header(item).ObjectWidth, Header(item).ObjectHeight);
            Assert.True(Header(item).ObjectWidth >= 21 * 4);

            GlobalData.EditInfo.barcode2 = item.name;
            // Switching to PDF417 with symbol size 5 keeps the data and the cell size 3.
            Open(new Barcode2dForm(), f => { Pick(f, "comboBoxType", DefineData.BARCODE2D_TYPE_PDF417 - 1); Set(f, "textBoxSymbolSize", "5"); Ok(f); });
            bar = (StructData.SOP_OBJECT_BARCODE_2D_SQRC)Last().variable_data;
            Assert.Equal(new[] { DefineData.BARCODE2D_TYPE_PDF417, 5, 3 }, new[] { bar.BarcodeType, bar.SymbolSize, bar.CellSize });
            Assert.Equal("HELLO", bar.BarcodeData);
        }

        [Fact]
        public void SqrcStopsAtTheLicenceCheck()
        {
            CoreTests.NewLayout();
            // The ini file must point the licence URL at a local host, so no outside server is
            // contacted.
            FileData.ini_file_load(DefineData.INI_FILE_NAME);
            Assert.StartsWith("http://127.0.0.1:", GlobalData.EditInfo.SQRC_LICENSE_URL);
            GlobalData.EditInfo.barcode2 = "";
            var messages = Open(new Barcode2dForm(), f =>
            {
                Pick(f, "comboBoxType", DefineData.BARCODE2D_TYPE_SQRC - 1);
                Set(f, "textBoxData", "PUBLIC");
                Set(f, "textBoxHidden", "SECRET");
                Ok(f);
                // Events are pumped for up to 20 s while the form stays disabled; then exactly one
                // message and no new object must result.
                var until = DateTime.Now.AddSeconds(20);
                while (!f.Enabled && DateTime.Now < until) Application.DoEvents();
            }, new Rectangle(0, 0, 100, 100));
            Assert.Equal(new[] { "There is no SQRC licence." }, messages);
            Assert.Equal(0, GlobalData.ObjectAllList.Count);
        }
    }
}
