/*
 * Tests the layout model with no window open. Each test first rebuilds an untitled layout, then
 * sets global state and calls EditData2 the way the dialogs and menus do. ObjectAllList serves as
 * the edit history, with one entry per step, and undo removes entries from its end. The helpers
 * read names and headers back from that list.
 */
using System.Drawing;
using LayoutDesigner2;
using Xunit;

namespace LayoutDesigner2.Tests
{
    /// <summary>
    /// The core model: a new layout, the edit history with undo, serial numbers.
    /// </summary>
    public class CoreTests
    {
        // As MainForm.Form1_Load starts a layout without a file.
        internal static void NewLayout(string lang = "en-US")
        {
            // The language is set before the tables are built; the theory below shows the untitled
            // file name follows it.
            GlobalData.SelectLang = lang;
            GlobalData.Lang_Initialize();
            GlobalData.Initialize();
            EditData2.HeaderInit();
            EditData2.NewEdit();
        }

        // As the rectangle dialog stores a new rectangle.
        internal static string AddRect(int x, int y, int w, int h)
        {
            // ItemAdd takes its line settings and box from these globals, not from arguments; the
            // later ItemChg call picks up a changed line_width the same way.
            GlobalData.RectInfo.line_type = 0;
            GlobalData.RectInfo.line_width = 2;
            GlobalData.MouseUI.rect = new Rectangle(x, y, w, h);
            EditData2.ItemAdd((uint)StructData.SOP_COMPONENT_TYPE.RECT, "");
            // The new item is the last history entry, so its name is read from there.
            return ((StructData.StorageObjectItem)GlobalData.ObjectAllList[GlobalData.ObjectAllList.Count - 1]).name;
        }

        internal static StructData.SOP_OBJECT_HEADER Header(string name)
        {
            // ObjectNameCheck gives the index of the entry now holding the name, or -1 once the
            // name is deleted, so this helper only suits names still present.
            return (StructData.SOP_OBJECT_HEADER)((StructData.StorageObjectItem)GlobalData.ObjectAllList[EditData2.ObjectNameCheck(name)]).header_data;
        }

        [Theory]
        [InlineData("en-US", "NoTitle.sop")]
        [InlineData("ja-JP", "無題.sop")]
        public void NewLayoutHasTheDefaultPageZoomAndName(string lang, string name)
        {
            NewLayout(lang);
            Assert.Equal(576u, GlobalData.HeaderInfo.PageWidth);
            Assert.Equal(400u, GlobalData.HeaderInfo.PageHeight);
            Assert.Equal(100, GlobalData.HeaderInfo.Zoom);
            Assert.Equal(100, GlobalData.EditZoomList[DefineData.DEFAULT_ZOOM_SELECT]);
            Assert.Equal(16, GlobalData.ConfigInfo.grid);
            Assert.Equal(name, GlobalData.EditInfo.file_name);
            Assert.Empty(GlobalData.ObjectAllList);
            Assert.True(GlobalData.EditInfo.saved_flg);
        }

        [Fact]
        public void HistoryRecordsEachEditAndUndoRemovesTheLastStep()
        {
            NewLayout();
            string a = AddRect(10, 10, 50, 40);
            // Names come from a running counter per kind: the first rectangle is RECT000000 and
            // the pasted copy RECT000001.
            Assert.Equal("RECT000000", a);
            Assert.False(GlobalData.EditInfo.saved_flg);

            GlobalData.RectInfo.line_width = 5;
            GlobalData.MouseUI.rect = new Rectangle(10, 10, 60, 40);
            Assert.True(EditData2.ItemChg((uint)StructData.SOP_COMPONENT_TYPE.RECT, a));
            Assert.Equal(5u, ((StructData.SOP_OBJECT_RECTANGLE)EditData2.ItemGet(a)).LineWidth);

            EditData2.ItemMove(a, new Rectangle(30, 20, 60, 40));
            Assert.Equal(30u, Header(a).ObjectStartX);
            Assert.Equal((uint)StructData.ObjectInputType.MOVE, Header(a).OperationType);

            // The stored item goes straight into copy_item; the paste keeps its 60 by 40 size and
            // places it at (100, 200).
            GlobalData.EditInfo.copy_item = GlobalData.ObjectAllList[EditData2.ObjectNameCheck(a)];
            EditData2.ItemPaste(100, 200);
            string b = ((StructData.StorageObjectItem)GlobalData.ObjectAllList[GlobalData.ObjectAllList.Count - 1]).name;
            Assert.Equal("RECT000001", b);
            Assert.Equal(100u, Header(b).ObjectStartX);
            Assert.Equal(60u, Header(b).ObjectWidth);

            EditData2.ItemDel(a);
            Assert.Equal(-1, EditData2.ObjectNameCheck(a));
            // Add, change, move, paste and delete each left one entry, five in all, though the
            // delete hides the name.
            Assert.Equal(5, GlobalData.ObjectAllList.Count);

            // One undo step brings the deleted rectangle back where it was moved to.
            Assert.True(EditData2.ObjectDelete());
            Assert.Equal(30u, Header(a).ObjectStartX);
            // The second undo takes back the paste, so b is gone.
            Assert.True(EditData2.ObjectDelete());
            Assert.Equal(-1, EditData2.ObjectNameCheck(b));
            // The third undo takes back the move; the change before it had kept x at 10.
            Assert.True(EditData2.ObjectDelete());
            Assert.Equal(10u, Header(a).ObjectStartX);
        }

        [Fact]
        public void UndoTakesBackAMultiObjectOperationAsOneGroupAndStopsAtTheLimit()
        {
            NewLayout();
            string a = AddRect(10, 10, 20, 20);
            string b = AddRect(100, 10, 20, 20);
            // The count after the two adds marks the save point: undo never goes below this many
            // entries.
            GlobalData.UndoLimitCount = GlobalData.ObjectAllList.Count;

            GlobalData.EditInfo.multi_operation_mode = true;
            // In multi-operation mode each move is tagged with this group number in the upper 16
            // bits of OperationType and DOC_MOVE in the lower bits, so 1 << 16 is 65536, plus
            // DOC_MOVE.
            GlobalData.EditInfo.multi_unique_no = 1;
            EditData2.ItemMove(a, new Rectangle(10, 50, 20, 20));
            EditData2.ItemMove(b, new Rectangle(100, 50, 20, 20));
            GlobalData.EditInfo.multi_operation_mode = false;
            Assert.Equal((uint)((1 << 16) | (int)StructData.ObjectInputType.DOC_MOVE), Header(b).OperationType);

            // One undo takes back both moves because they share the group tag.
            Assert.True(EditData2.ObjectDelete());
            Assert.Equal(10u, Header(a).ObjectStartY);
            Assert.Equal(10u, Header(b).ObjectStartY);
            Assert.Equal(2, GlobalData.ObjectAllList.Count);
            // The last save (UndoLimitCount) is as far back as undo goes.
            Assert.False(EditData2.ObjectDelete());
            Assert.Equal(2, GlobalData.ObjectAllList.Count);
        }

        [Fact]
        public void SerialNumbersStepAndGoBackToTheirStart()
        {
            NewLayout();
            // A serial text that starts at 5, steps by 2 (counter), wraps within 5 to 9 and prints
            // with three digits through the 000 format.
            GlobalData.TextInfo = new StructData._TextInfo
            {
                font_name = "DejaVu Sans", font_point = 10, text = "5",
                serial_number = (uint)StructData.SopHeader.SerialNumberEnableType.ON,
                serial_incdec = 0, object_incdec = 1, counter = 2, serial_format = "000",
                count_init = 5, count_max = 9, print_serial = 5
            };
            GlobalData.MouseUI.rect = new Rectangle(0, 0, 40, 20);
            EditData2.ItemAdd((uint)StructData.SOP_COMPONENT_TYPE.TEXT, "");
            string name = "TEXT000000";
            // The lambda fetches the item on every call, so each assert sees the text after the
            // latest update.
            System.Func<StructData.SOP_OBJECT_TEXT> text = () => (StructData.SOP_OBJECT_TEXT)EditData2.ItemGet(name);

            EditData2.TextSerialUpdate();
            Assert.Equal("007", text().Text);
            EditData2.TextSerialUpdate();
            Assert.Equal("009", text().Text);
            // Past CounterMax the count starts again at CounterInit.
            EditData2.TextSerialUpdate();
            Assert.Equal("005", text().Text);
            EditData2.TextSerialUpdate();
            // The update above moved the text to 007; TextSerialInit sets both the text and
            // PrintSerial back to the start value 5.
            EditData2.TextSerialInit();
            Assert.Equal("005", text().Text);
            Assert.Equal(5u, text().PrintSerial);
        }
    }
}
