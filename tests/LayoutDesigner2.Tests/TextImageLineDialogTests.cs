/*
 * Drives the four object dialogs through their OK, Cancel and Escape paths and checks what each
 * leaves in the shared layout state. Each test resets the globals with Init and sets the geometry
 * a mouse drag would leave in GlobalData.MouseUI. It then sets the dialog's EditInfo name to "" to
 * create an object, or to an existing name to edit its properties. Show runs the form modally
 * while a driver fills controls by name and clicks OK, and the assertions read the newest entry of
 * GlobalData.ObjectAllList. All of this state is static, so the order of the setup steps within a
 * test matters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LayoutDesigner2;
using Xunit;

namespace LayoutDesigner2.Tests
{
    /// <summary>
    /// TextForm, PTextForm, ImageForm, LineForm opened the way MainForm opens them.
    /// </summary>
    public class TextImageLineDialogTests
    {
        /// <summary>
        /// Resets the globals in a fixed order. The language is chosen before Lang_Initialize so
        /// that message strings come out in it. Then the rest of GlobalData, the header and a new
        /// edit are set up, so each test starts with an empty object list.
        /// </summary>
        static void Init(string lang = "en-US")
        {
            GlobalData.SelectLang = lang;
            GlobalData.Lang_Initialize();
            GlobalData.Initialize();
            EditData2.HeaderInit();
            EditData2.NewEdit();
        }

        /// <summary>
        /// Searches the whole control tree of the form for a control with this Name and casts it.
        /// First throws if no control has that name, so a renamed designer control fails the test
        /// here.
        /// </summary>
        static T C<T>(Form f, string name) where T : Control
        {
            return (T)UiHelper.AllControls(f).First(c => c.Name == name);
        }

        /// <summary>
        /// Clicking OK runs the form's own validation and storing path, the same path a user's
        /// click takes.
        /// </summary>
        static void Ok(Form f) { C<Button>(f, "buttonOK").PerformClick(); }

        /// <summary>
        /// Returns the newest entry of ObjectAllList. A properties edit appends a new entry instead
        /// of replacing the old one, so after an edit this is the edited version. It throws on an
        /// empty list.
        /// </summary>
        static StructData.StorageObjectItem Last()
        {
            return (StructData.StorageObjectItem)GlobalData.ObjectAllList[GlobalData.ObjectAllList.Count - 1];
        }

        static StructData.SOP_OBJECT_HEADER Header() { return (StructData.SOP_OBJECT_HEADER)Last().header_data; }

        /// <summary>
        /// Centres the form and hands it to UiHelper.ShowDialog with the driver and the optional
        /// list that collects shown messages. The form is disposed afterwards, so every call needs
        /// a fresh form instance.
        /// </summary>
        static void Show(Form form, Action<Form> drive, List<string> messages = null)
        {
            form.StartPosition = FormStartPosition.CenterScreen;
            UiHelper.ShowDialog(form, drive, messages);
            form.Dispose();
        }

        [Fact]
        public void TextFormCreatesTextAndPropertiesChangeIt()
        {
            Init();
            // An empty text name makes TextForm create a new object rather than edit an existing
            // one.
            GlobalData.EditInfo.text = "";
            TextForm form = new TextForm();
            // The stored header takes its position and size from this drag rectangle: 100, 100,
            // 100 by 50.
            GlobalData.MouseUI.rect = new Rectangle(100, 100, 100, 50);
            Show(form, f =>
            {
                C<TextBox>(f, "textBoxText").Text = "ABC";
                C<CheckBox>(f, "checkBoxBold").Checked = true;
                C<ComboBox>(f, "comboBoxAlign").SelectedIndex = 1;
                Ok(f);
            });
            var text = (StructData.SOP_OBJECT_TEXT)Last().variable_data;
            // The first text object gets the name TEXT with a six-digit counter starting at zero.
            Assert.Equal("TEXT000000", Last().name);
            Assert.Equal(new uint[] { 100, 100, 100, 50 }, new[] { Header().ObjectStartX, Header().ObjectStartY, Header().ObjectWidth, Header().ObjectHeight });
            Assert.Equal("ABC", text.Text);
            Assert.Equal("MS Gothic", text.FontName);
            // Font size 10, the MS Gothic name and the "#" serial format are what the form stores
            // when they are left alone. Bold is 1 from the checkbox, Align 1 from combo index 1,
            // and serial numbering is off.
            Assert.Equal(new uint[] { 10, 1, 1, 0 }, new[] { text.FontSize, text.FontBold, text.Align, text.SerialNumber });
            Assert.Equal("#", text.SerialFormat);

            // Properties: MouseUI was zeroed by SelectEndProc; the dialog shows the stored values.
            GlobalData.EditInfo.text = "TEXT000000";
            GlobalData.MouseUI.rect = Rectangle.Empty;
            string shown = null;
            Show(new TextForm(), f =>
            {
                shown = C<TextBox>(f, "textBoxText").Text + "," + C<TextBox>(f, "textBoxWidth").Text;
                C<TextBox>(f, "textBoxText").Text = "XYZ";
                C<ComboBox>(f, "comboBoxAngle").SelectedIndex = 1;
                Ok(f);
            });
            // The properties dialog loaded the text and width from the stored object, not from the
            // empty drag rectangle.
            Assert.Equal("ABC,100", shown);
            text = (StructData.SOP_OBJECT_TEXT)Last().variable_data;
            // The edit appended a second entry. That entry is marked EDIT_DATA and keeps bold from
            // the first pass.
            Assert.Equal(2, GlobalData.ObjectAllList.Count);
            Assert.Equal((uint)StructData.ObjectInputType.EDIT_DATA, Header().OperationType);
            Assert.Equal("XYZ", text.Text);
            Assert.Equal(1u, text.FontBold);
            // Angle index 1 turns the box, so the stored 100 by 50 becomes width 50 and height
            // 100.
            Assert.Equal(new uint[] { 1, 50, 100 }, new[] { Header().ObjectAngle, Header().ObjectWidth, Header().ObjectHeight });

            // Auto size measures the text.
            GlobalData.EditInfo.text = "TEXT000000";
            // No angle is chosen here, so the angle 1 stored by the previous edit is kept.
            Show(new TextForm(), f => { C<CheckBox>(f, "checkBoxAutoSize").Checked = true; Ok(f); });
            Assert.Equal(1u, ((StructData.SOP_OBJECT_TEXT)Last().variable_data).AutoSize);
            // Because the angle 1 is kept, the box measured for "ABC" is turned and comes out
            // taller than it is wide.
            Assert.True(Header().ObjectHeight > Header().ObjectWidth);
        }

        [Fact]
        public void PTextFormCreatesSerialTextAndPropertiesChangeItToDate()
        {
            Init();
            // An empty printer-text name makes PTextForm create a new object.
            GlobalData.EditInfo.ptext = "";
            PTextForm form = new PTextForm();
            GlobalData.MouseUI.rect = new Rectangle(10, 20, 100, 100);
            int date_items = 0;
            Show(form, f =>
            {
                // Date mode fills the format list with one item per DateStyleConv entry. Switching
                // back to serial before OK means only the serial settings are stored.
                C<ComboBox>(f, "comboBoxMode").SelectedIndex = TextModeControl.MODE_DATE;
                date_items = C<ComboBox>(f, "comboBoxFormat").Items.Count;
                C<ComboBox>(f, "comboBoxMode").SelectedIndex = TextModeControl.MODE_SERIAL;
                C<TextBox>(f, "textBoxInit").Text = "5";
                C<TextBox>(f, "textBoxSerialFormat").Text = "000";
                C<ComboBox>(f, "comboBoxPrinterFont").SelectedIndex = 1;
                Ok(f);
            });
            Assert.Equal(GlobalData.DateStyleConv.Length, date_items);
            var pt = (StructData.SOP_OBJECT_TEXT_PRINTER)Last().variable_data;
            Assert.Equal("PTEXT000000", Last().name);
            // Initial value 5 with format "000" gives the stored text "005" and PrintSerial 5.
            // CounterMax 1000 and WidthZoom 1 are the values stored when those fields are not
            // touched.
            Assert.Equal("005", pt.Text);
            Assert.Equal((uint)StructData.SopHeader.SerialNumberEnableType.ON, pt.SerialNumber);
            Assert.Equal(new uint[] { 5, 1000, 1, (uint)DefineData.EDIT_PRINTER_FONTB }, new[] { pt.PrintSerial, pt.CounterMax, pt.WidthZoom, pt.PrinterFont });
            // 3 half-width characters at 24 dots: 3 × 12 wide, one 28-dot line
            Assert.Equal(new uint[] { 10, 20, 36, 28 }, new[] { Header().ObjectStartX, Header().ObjectStartY, Header().ObjectWidth, Header().ObjectHeight });

            GlobalData.EditInfo.ptext = "PTEXT000000";
            GlobalData.MouseUI.rect = Rectangle.Empty;
            Show(new PTextForm(), f =>
            {
                C<ComboBox>(f, "comboBoxMode").SelectedIndex = TextModeControl.MODE_DATE;
                C<ComboBox>(f, "comboBoxWidthZoom").SelectedIndex = 1;
                C<ComboBox>(f, "comboBoxAngle").SelectedIndex = 1;
                Ok(f);
            });
            pt = (StructData.SOP_OBJECT_TEXT_PRINTER)Last().variable_data;
            // In date mode the stored text is the string DateString(0, 0, 0) produces, and serial
            // numbering is switched off.
            Assert.Equal(EditData2.DateString(0, 0, 0), pt.Text);
            Assert.Equal(new uint[] { 1, 0, 0, 0 }, new[] { pt.DateTime, pt.DateTimeSelect, pt.SerialNumber, pt.PrinterClock });
            // Width zoom index 1 stores 2. Angle 1 turns the box, so the single 28-dot line
            // becomes the width, and the height is 10 characters × 12 dots × zoom 2 = 240.
            Assert.Equal(new uint[] { 2, 1, 28, 10u * 12 * 2 }, new[] { pt.WidthZoom, Header().ObjectAngle, Header().ObjectWidth, Header().ObjectHeight });
            Rectangle r = new Rectangle();
            // get_item_rect reports the same turned 28 by 240 size that the header holds.
            EditData2.get_item_rect("PTEXT000000", ref r);
            Assert.Equal(new Size(28, 240), r.Size);
        }

        [Fact]
        public void ImageFormStoresPictureAndPropertiesKeepIt()
        {
            Init();
            // Writes a 3 by 2 PNG to the temp folder with only the top-left pixel set to red, so
            // the stored data can be checked byte by byte.
            string file = Path.Combine(Path.GetTempPath(), "dialogtests1.png");
            using (Bitmap bmp = new Bitmap(3, 2))
            {
                bmp.SetPixel(0, 0, Color.Red);
                bmp.Save(file, ImageFormat.Png);
            }
            GlobalData.EditInfo.image = "";
            ImageForm form = new ImageForm();
            GlobalData.MouseUI.rect = new Rectangle(5, 6, 100, 100);
            Show(form, f => { C<TextBox>(f, "textBoxFile").Text = file; Ok(f); });
            var img = (StructData.SOP_OBJECT_IMAGE)Last().variable_data;
            Assert.Equal("IMAGE000000", Last().name);
            // The picture is stored as 32-bit rows: 3 pixels × 4 bytes = 12 bytes per line, and 2
            // lines = 24 bytes in total.
            Assert.Equal(new[] { 3, 2, 12, 24, 24 }, new[] { img.OriginalWidth, img.OriginalHeight, img.OriginalLineSize, img.OriginalDataSize, img.OriginalData.Length });
            // The first pixel is held in B, G, R, A order, so 0, 0, 255, 255 is opaque red.
            Assert.Equal(new byte[] { 0, 0, 255, 255 }, img.OriginalData.Take(4).ToArray());
            // The header keeps the drag position 5, 6 but takes the picture's own 3 by 2 size in
            // place of the dragged 100 by 100. Aspect is on.
            Assert.Equal(new uint[] { 5, 6, 3, 2, 1 }, new[] { Header().ObjectStartX, Header().ObjectStartY, Header().ObjectWidth, Header().ObjectHeight, img.Aspect });

            GlobalData.EditInfo.image = "IMAGE000000";
            GlobalData.MouseUI.rect = Rectangle.Empty;
            Show(new ImageForm(), f =>
            {
                C<CheckBox>(f, "checkBoxAspect").Checked = false;
                C<TextBox>(f, "textBoxWidth").Text = "30";
                C<TextBox>(f, "textBoxHeight").Text = "20";
                Ok(f);
            });
            var img2 = (StructData.SOP_OBJECT_IMAGE)Last().variable_data;
            Assert.Equal(2, GlobalData.ObjectAllList.Count);
            // The edited entry holds the very same OriginalData array, so a properties edit keeps
            // the loaded picture without reading the file again.
            Assert.Same(img.OriginalData, img2.OriginalData);
            // With aspect off, width 30 and height 20 are stored independently of the picture's 3
            // by 2 ratio.
            Assert.Equal(new uint[] { 5, 6, 30, 20, 0 }, new[] { Header().ObjectStartX, Header().ObjectStartY, Header().ObjectWidth, Header().ObjectHeight, img2.Aspect });
            File.Delete(file);
        }

        [Fact]
        public void LineFormCreatesLineAndPropertiesRotateIt()
        {
            Init();
            GlobalData.EditInfo.line = "";
            LineForm form = new LineForm();
            // Lines take their geometry from the start and end points, not from the drag
            // rectangle.
            GlobalData.MouseUI.start_point = new Point(0, 0);
            GlobalData.MouseUI.end_point = new Point(100, 100);
            Show(form, f =>
            {
                C<ComboBox>(f, "comboBoxLineType").SelectedIndex = 1;
                C<TextBox>(f, "textBoxLineWidth").Text = "3";
                Ok(f);
            });
            var line = (StructData.SOP_OBJECT_LINE)Last().variable_data;
            Assert.Equal("LINE000000", Last().name);
            // Line type 1 comes from combo index 1 and width 3 from the text box. The ends are
            // copied from the two points.
            Assert.Equal(new uint[] { 1, 3, 0, 0, 100, 100 }, new[] { line.LineType, line.LineWidth, Header().ObjectStartX, Header().ObjectStartY, Header().ObjectEndX, Header().ObjectEndY });

            GlobalData.EditInfo.line = "LINE000000";
            GlobalData.MouseUI.start_point = GlobalData.MouseUI.end_point = Point.Empty;
            // Angle index 1 turns the line a quarter clockwise about the centre of its 100 by 100
            // box. So (0,0) to (100,100) becomes (100,0) to (0,100), as get_item_line reports.
            Show(new LineForm(), f => { C<ComboBox>(f, "comboBoxAngle").SelectedIndex = 1; Ok(f); });
            Point s = new Point(), e = new Point();
            EditData2.get_item_line("LINE000000", ref s, ref e);
            Assert.Equal(new[] { new Point(100, 0), new Point(0, 100) }, new[] { s, e });
            Assert.Equal(1u, Header().ObjectAngle);
            Assert.Equal(3u, ((StructData.SOP_OBJECT_LINE)Last().variable_data).LineWidth);
        }

        [Fact]
        public void MistakesAreRefusedAndTheDialogStaysOpen()
        {
            Init();
            var messages = new List<string>();
            var open = new List<bool>();
            // After each refused OK this records whether the dialog is still visible.
            Action<Form> keep = f => open.Add(f.Visible);
            GlobalData.EditInfo.text = "";
            GlobalData.MouseUI.rect = new Rectangle(500, 0, 100, 50);
            // Each OK here is refused. The first has no text. The second has a box running past
            // the page edge. The third, after moving to x 476 and choosing serial mode with
            // initial value 0, is answered with the enter-text message again.
            Show(new TextForm(), f =>
            {
                Ok(f); keep(f);
                C<TextBox>(f, "textBoxText").Text = "A";
                Ok(f); keep(f);
                C<TextBox>(f, "textBoxX").Text = "476";
                C<ComboBox>(f, "comboBoxMode").SelectedIndex = TextModeControl.MODE_SERIAL;
                C<TextBox>(f, "textBoxInit").Text = "0";
                Ok(f); keep(f);
            }, messages);
            GlobalData.EditInfo.ptext = "";
            GlobalData.MouseUI.rect = new Rectangle(560, 0, 100, 100);
            // A printer text "AB" placed at x 560 is refused as not fitting on the page.
            Show(new PTextForm(), f => { C<TextBox>(f, "textBoxText").Text = "AB"; Ok(f); keep(f); }, messages);
            GlobalData.EditInfo.image = "";
            // OK with no file chosen is refused.
            Show(new ImageForm(), f => { Ok(f); keep(f); }, messages);
            GlobalData.EditInfo.line = "";
            GlobalData.MouseUI.start_point = new Point(0, 0);
            // An end point at y 400 is refused as outside the page. Setting the end Y to 0 then
            // makes the start and end equal, which is refused too.
            GlobalData.MouseUI.end_point = new Point(0, 400);
            Show(new LineForm(), f =>
            {
                Ok(f); keep(f);
                C<TextBox>(f, "textBoxEndY").Text = "0";
                Ok(f); keep(f);
            }, messages);
            // The messages come in exactly the order the refused OKs were made across the four
            // dialogs.
            Assert.Equal(new[] {
                "Please enter the text.", "The object does not fit on the page.", "Please enter the text.",
                "The object does not fit on the page.", "Please choose an image file.",
                "The position is outside the page.", "The start and end points are the same." }, messages);
            Assert.All(open, Assert.True);
            // None of the refused OKs stored an object.
            Assert.Empty(GlobalData.ObjectAllList);

            // Japanese messages in Japanese
            Init("ja-JP");
            messages.Clear();
            GlobalData.EditInfo.line = "";
            // A line width of 0 is refused, and the message appears in the language Init selected.
            Show(new LineForm(), f => { C<TextBox>(f, "textBoxLineWidth").Text = "0"; Ok(f); }, messages);
            Assert.Equal(new[] { "線幅は1以上です。" }, messages);
        }

        [Fact]
        public void CancelAndEscapeChangeNothing()
        {
            Init();
            GlobalData.EditInfo.line = "";
            GlobalData.MouseUI.start_point = new Point(0, 0);
            GlobalData.MouseUI.end_point = new Point(50, 0);
            // Stores one line first, so the Cancel below has an existing object it must leave
            // alone.
            Show(new LineForm(), Ok);
            // A snapshot of LineInfo after the OK, used to show that Cancel on the properties
            // dialog does not write into it.
            var info = GlobalData.LineInfo;
            GlobalData.EditInfo.line = "LINE000000";
            Show(new LineForm(), f =>
            {
                C<TextBox>(f, "textBoxLineWidth").Text = "9";
                C<Button>(f, "buttonCANCEL").PerformClick();
            });
            GlobalData.EditInfo.text = "";
            GlobalData.MouseUI.rect = new Rectangle(1, 2, 3, 4);
            bool visible = true;
            Show(new TextForm(), f =>
            {
                C<TextBox>(f, "textBoxText").Text = "A";
                // Escape as the keyboard sends it (WM_KEYDOWN to the focused control); a DialogResult
                // set by the form's CancelButton ends the modal loop right after this driver.
                Message m = Message.Create(f.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
                f.ActiveControl.PreProcessMessage(ref m);
                // This stays true only if Escape neither hid the form nor set a DialogResult.
                visible = f.Visible && f.DialogResult == DialogResult.None;
            });
            Assert.False(visible);
            // Only the first line exists, so neither Cancel nor Escape added an object.
            Assert.Single(GlobalData.ObjectAllList.Cast<object>());
            Assert.Equal(info, GlobalData.LineInfo);
            // Escape left the drag rectangle as it was set before the dialog opened.
            Assert.Equal(new Rectangle(1, 2, 3, 4), GlobalData.MouseUI.rect);
        }
    }
}
