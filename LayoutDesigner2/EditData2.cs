using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.Serialization.Formatters.Binary;

namespace LayoutDesigner2
{
    /// <summary>
    /// Editing state lives in GlobalData, and ObjectAllList is an append-only history rather than a
    /// set of live objects. Each add, change, move or delete appends a new entry, and the newest
    /// entry carrying a name decides that object's current state. Undo works by trimming entries
    /// off the end of this list.
    /// </summary>
    static class EditData2
    {
        //---------------------
        // 新規編集
        //---------------------
        public static void NewEdit()
        {
            //---------------------
            // 編集データを解放する
            //---------------------
            GlobalData.ObjectAllList.Clear();
            // Every shared list is cleared, not only the history, so the view list, both mask
            // lists, the selection and the copy list hold no names from the previous document.
            // This matters because names are counter-based and a new document can issue the same
            // names again. A stale selection or mask entry would then match an unrelated new
            // object in lookups such as CheckObjectSelectTable or CheckMouseMaskTable.
            GlobalData.ObjectViewList.Clear();
            GlobalData.MouseMaskList.Clear();
            GlobalData.ViewMaskList.Clear();
            GlobalData.ObjectSelectList.Clear();
            GlobalData.ObjectCopyList.Clear();
            // These are HeaderInfo's copies of the per-type counters. Names are issued from the
            // SopHeader counters, which HeaderInit zeroes; callers run it first, so the first text
            // object becomes TEXT000000 again.
            GlobalData.HeaderInfo.ObjectNum = 0;
            GlobalData.HeaderInfo.TextNum = 0;
            GlobalData.HeaderInfo.PTextNum = 0;
            GlobalData.HeaderInfo.RectNum = 0;
            GlobalData.HeaderInfo.FillNum = 0;
            GlobalData.HeaderInfo.LineNum = 0;
            GlobalData.HeaderInfo.ImageNum = 0;
            GlobalData.HeaderInfo.Bar1Num = 0;
            GlobalData.HeaderInfo.Bar2Num = 0;
            GlobalData.HeaderInfo.MacroNum = 0;
            // The printer, both image print modes, zoom and both densities get the same defaults
            // that HeaderInit writes into SopHeader. HeaderInfo and SopHeader therefore agree
            // right after a new document, and a HeaderSet or HeaderGet at this point changes none
            // of these values.
            GlobalData.HeaderInfo.Printer = (int)StructData.SopHeader.PrinterType.HS96;
            GlobalData.HeaderInfo.BeforeImagePrint = (int)StructData.SopHeader.ImagePrintMode.Hi;
            GlobalData.HeaderInfo.AfterImagePrint = (int)StructData.SopHeader.ImagePrintMode.Hi;
            GlobalData.HeaderInfo.Zoom = DefineData.DEFAULT_ZOOM;
            GlobalData.HeaderInfo.BeforeDensity = (int)StructData.SopHeader.OutputDensity.Normal;
            GlobalData.HeaderInfo.AfterDensity = (int)StructData.SopHeader.OutputDensity.Normal;


            // Compatibility DPI uses the smaller page. HeaderInit picks the grid (16 or 24) from
            // the same test, so the 1.5 ratio holds there too.
            if (GlobalData.CURRENT_DPI == (int)GlobalData.CURRENT_RESOLUTION.COMPATIBILITY)
            {
                // Both branches use the largest page for the current DPI and zero all four
                // margins. LocateCheck, SizeCheck, LineSizeCheck and the move checks all bound
                // coordinates by this PageWidth and PageHeight, so the choice made here sets the
                // working area for every later edit.
                GlobalData.HeaderInfo.PageWidth = (uint)StructData.SopHeader.Page_Type.MAX_PAGE_WIDTH_96;
                GlobalData.HeaderInfo.PageHeight = (uint)StructData.SopHeader.Page_Type.MAX_PAGE_HEIGHT_96;
                GlobalData.HeaderInfo.MarginTop = 0;
                GlobalData.HeaderInfo.MarginBottom = 0;
                GlobalData.HeaderInfo.MarginLeft = 0;
                GlobalData.HeaderInfo.MarginRight = 0;
            }
            else
            {
                GlobalData.HeaderInfo.PageWidth = (uint)StructData.SopHeader.Page_Type.MAX_PAGE_WIDTH_144;
                GlobalData.HeaderInfo.PageHeight = (uint)StructData.SopHeader.Page_Type.MAX_PAGE_HEIGHT_144;
                GlobalData.HeaderInfo.MarginTop = 0;
                GlobalData.HeaderInfo.MarginBottom = 0;
                GlobalData.HeaderInfo.MarginLeft = 0;
                GlobalData.HeaderInfo.MarginRight = 0;
            }

            // The default file name follows the UI language: only the exact string "ja-JP" selects
            // the Japanese name.
            if (GlobalData.SelectLang == "ja-JP")
            {
                GlobalData.EditInfo.file_name = "無題.sop";
            }
            else
            {
                GlobalData.EditInfo.file_name = "NoTitle.sop";
            }

            // A fresh document starts with saved_flg true. Every editing method below clears it
            // once a change is recorded.
            GlobalData.EditInfo.saved_flg = true;

            // Undo can never trim ObjectAllList below UndoLimitCount entries. Zero lets undo empty
            // the list completely.
            GlobalData.UndoLimitCount = 0;
            // With multi-operation mode off, each following edit is recorded as a single-step
            // INPUT, EDIT_DATA, MOVE or DELETE entry without a group number. ObjectDelete then
            // undoes such entries one at a time.
            GlobalData.EditInfo.multi_operation_mode = false;
            // Only values from 0 to 65535 round-trip, because the group number is shifted into the
            // high 16 bits of OperationType and ObjectDelete reads back just those 16 bits.
            GlobalData.EditInfo.multi_unique_no = 0;

        }

        //---------------------
        // オブジェクト削除
        //---------------------
        public static bool ObjectDelete()
        {
            // Undoes the newest history step by removing entries from the end of ObjectAllList,
            // and returns true when at least one entry was removed. When the list already holds
            // UndoLimitCount entries or fewer, nothing is removed and false is returned. Readers
            // find an object's state by scanning backward for its name, so removing the newest
            // entries makes each affected name fall back to its previous entry. If the removed
            // entry was the object's only one, the object disappears.
            int i, j;
            bool ret = false;
            StructData.SOP_OBJECT_HEADER object_header;

            // The count is compared with UndoLimitCount before any index is formed, so an empty
            // list with a limit of 0 returns false without touching index -1.
            i = GlobalData.ObjectAllList.Count;
            if (i > GlobalData.UndoLimitCount)
            {
                j = i - 1;

                // オブジェクトリストの末尾のOperationTypeをしらべて、アンドゥバッファの残りをクリアー
                StructData.StorageObjectItem obj_item = (StructData.StorageObjectItem)GlobalData.ObjectAllList[j];
                object_header = (StructData.SOP_OBJECT_HEADER)obj_item.header_data;
                // OperationType packs two fields. The low 16 bits hold the operation kind, and the
                // high 16 bits hold the multi-operation group number (multi_unique_no). For
                // example, group 3 with DOC_MOVE is stored as (3 << 16) | DOC_MOVE.
                int op_type1 = (int)(object_header.OperationType & 0xffff);
                int group1 = (int)((object_header.OperationType >> 16) & 0xffff);

                // INPUT, EDIT_DATA, MOVE and DELETE are single-step operations that carry no group
                // number, so undoing one removes exactly one entry.
                if ((op_type1 == (int)(StructData.ObjectInputType.INPUT)) || (op_type1 == (int)(StructData.ObjectInputType.EDIT_DATA)) || (op_type1 == (int)(StructData.ObjectInputType.MOVE)) || (op_type1 == (int)(StructData.ObjectInputType.DELETE)))
                {
                    // Removing a single-step entry restores whatever earlier entry carries the
                    // same name. Undoing a DELETE tombstone brings the object back, undoing a MOVE
                    // or EDIT_DATA restores the previous geometry or attributes, and undoing an
                    // INPUT removes the object.
                    GlobalData.ObjectAllList.RemoveAt(j);
                    ret = true;
                }
                else
                {
                    int op_type2, group2;
                    // Grouped DOC_* entries are removed back to back while the next newest entry
                    // is also grouped and carries the same group number. The whole multi-object
                    // action is therefore undone in one step. The loop also stops once the list
                    // reaches UndoLimitCount.
                    do
                    {
                        // The first removal is unconditional, because the entry that led into this
                        // branch is the grouped step being undone. The following checks only
                        // decide whether older entries belong to the same group.
                        GlobalData.ObjectAllList.RemoveAt(j);
                        i = GlobalData.ObjectAllList.Count;
                        if (i <= GlobalData.UndoLimitCount)
                        {
                            break;
                        }
                        j = i - 1;

                        obj_item = (StructData.StorageObjectItem)GlobalData.ObjectAllList[j];
                        object_header = (StructData.SOP_OBJECT_HEADER)obj_item.header_data;
                        op_type2 = (int)(object_header.OperationType & 0xffff);
                        // Worked case: the tail holds two group-5 DOC_MOVE entries above a group-4
                        // DOC_MOVE. The first pass removes one group-5 entry. The second finds
                        // group 5 again, loops and removes it. The third finds group 4, the
                        // condition fails, and the group-4 entry stays in place for a later undo.
                        group2 = (int)((object_header.OperationType >> 16) & 0xffff);

                    } while ((op_type2 != (int)(StructData.ObjectInputType.INPUT)) && (op_type2 != (int)(StructData.ObjectInputType.EDIT_DATA)) && (op_type2 != (int)(StructData.ObjectInputType.MOVE)) && (op_type2 != (int)(StructData.ObjectInputType.DELETE)) && (group1 == group2));

                    // ret is true even when the loop stopped at UndoLimitCount after only part of
                    // a group, because at least one entry was removed.
                    ret = true;
                }
            }

            return ret;
        }

        //-----------------------
        // オブジェクト名チェック
        //-----------------------
        public static int ObjectNameCheck(String obj_name)
        {
            // Returns the index in ObjectAllList of the newest entry whose header name equals
            // obj_name. It returns -1 when the name never occurs or its newest entry is a
            // tombstone. ItemGet, ItemMove, HitAttr and the get_item_* lookups all resolve names
            // here, so they share one view of the current state. Each call walks back from the
            // end, so its cost grows with the length of the whole history, not with the number of
            // live objects.
            int i, pos;
            StructData.SOP_OBJECT_HEADER object_header = new StructData.SOP_OBJECT_HEADER();
            String name;
            uint type;

            pos = -1;
            // The scan runs from the end so the most recent state wins. Only the first entry
            // matching the name is examined.
            for (i = GlobalData.ObjectAllList.Count - 1; i > -1; i--)
            {
                StructData.SOP_OBJECT_HEADER header = (StructData.SOP_OBJECT_HEADER)((StructData.StorageObjectItem)GlobalData.ObjectAllList[i]).header_data;

                name = header.ObjectName;
                // The mask drops the group number before the comparison, so DOC_DELETE is
                // recognized whichever group recorded it.
                type = header.OperationType & 0xffff;
                if (name == obj_name)
                {
                    if ((type == (uint)StructData.ObjectInputType.DELETE) || (type == (uint)StructData.ObjectInputType.DOC_DELETE))
                        break;
                    // A tombstone ends the search instead of letting it continue to older entries.
                    // A deleted object therefore stays deleted even though its earlier entries
                    // remain in the list for undo.
                    pos = i;
                    break;
                }
            }
            return (pos);
        }

        //-----------------------
        // マクロオブジェクト名取得
        //-----------------------
        public static String MacroNameGet()
        {
            // Returns the name of the newest entry whose item type field is MACRO, or "" when
            // there is no such entry. Only that newest MACRO entry is examined. Its name is
            // returned unless its operation kind is DELETE or DOC_DELETE, in which case "" is
            // returned without looking further back. The test reads item.type, not the header's
            // ObjectType, so the two fields must agree.
            int i;
            String obj_name = "";
            StructData.StorageObjectItem item;
            StructData.SOP_OBJECT_HEADER header = new StructData.SOP_OBJECT_HEADER();

            for (i = GlobalData.ObjectAllList.Count - 1; i > -1; i--)
            {
                item = (StructData.StorageObjectItem)GlobalData.ObjectAllList[i];
                if (item.type == (uint)StructData.SOP_COMPONENT_TYPE.MACRO)
                {
                    header = (StructData.SOP_OBJECT_HEADER)item.header_data;
                    uint op_type = header.OperationType & 0xffff;
                    if ((op_type == (uint)StructData.ObjectInputType.DELETE) || (op_type == (uint)StructData.ObjectInputType.DOC_DELETE))
                        break;
                    obj_name = header.ObjectName;
                    break;
                }
            }
            return (obj_name);
        }

        //---------------------
        // オブジェクト移動
        //---------------------
        public static void ItemMove(String obj_name, Rectangle rect)
        {
            // Appends a MOVE entry, or a grouped DOC_MOVE, that copies the current entry's name,
            // type and angle and replaces only the geometry with rect. For a line, rect is read as
            // the start point (X, Y) and the end point (Width, Height), which is the form
            // MoveMultiObject builds. The angle is carried over unchanged, so a move never
            // rotates.
            StructData.StorageObjectItem new_item = new StructData.StorageObjectItem();
            StructData.StorageObjectItem org_item = new StructData.StorageObjectItem();
            StructData.SOP_OBJECT_HEADER new_header = new StructData.SOP_OBJECT_HEADER();
            StructData.SOP_OBJECT_HEADER org_header;
            int pos;

            //---------------------
            // 座標チェック
            //---------------------
            if ((rect.X < 0) || (rect.Y < 0) || (rect.Width < 0) || (rect.Height < 0))
                return;

            // This point is reached only when every rect field is non-negative, so the uint casts
            // below cannot wrap. A rejected rect returned before this point, leaving both the
            // history and saved_flg untouched. An unknown name gets past here and still clears
            // saved_flg.
            pos = ObjectNameCheck(obj_name);
            // An unknown or already deleted name appends nothing, but saved_flg is still cleared
            // below.
            if (pos != -1)
            {
                org_item = (StructData.StorageObjectItem)GlobalData.ObjectAllList[pos];
                org_header = (StructData.SOP_OBJECT_HEADER)org_item.header_data;

                new_header.ObjectAngle = org_header.ObjectAngle;
                new_header.ObjectName = org_header.ObjectName;
                new_header.ObjectType = org_header.ObjectType;
                // Inside a multi-object operation the entry is tagged with the group number, so
                // one undo reverts every object moved together.
                if (GlobalData.EditInfo.multi_operation_mode)
                {
                    // The group number comes from the shared EditInfo and is not a parameter. A
                    // caller that wants several moves undone together must turn
                    // multi_operation_mode on and set one multi_unique_no before the moves.
                    // ItemMove itself never changes either value.
                    new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_MOVE);
                }
                else
                {
                    new_header.OperationType = (uint)StructData.ObjectInputType.MOVE;
                }
                // item.name mirrors header.ObjectName. The lookups in this class compare the
                // header's name, but the two are kept equal in every entry this class appends.
                new_item.name = new_header.ObjectName;
                new_item.type = new_header.ObjectType;
                // The variable data is shared with the previous entry rather than rebuilt, so a
                // move changes geometry only.
                new_item.variable_data = org_item.variable_data;

                // Lines keep their width and height at 0 and store the end point instead. HitTest,
                // HitAttr and get_item_rect read lines the same way.
                if (org_header.ObjectType == (uint)StructData.SOP_COMPONENT_TYPE.LINE)
                {
                    new_header.ObjectStartX = (uint)rect.X;
                    new_header.ObjectStartY = (uint)rect.Y;
                    new_header.ObjectEndX = (uint)rect.Width;
                    new_header.ObjectEndY = (uint)rect.Height;
                    new_header.ObjectWidth = 0;
                    new_header.ObjectHeight = 0;
                    new_item.header_data = new_header;
                    GlobalData.ObjectAllList.Add(new_item);
                }
                else if (org_header.ObjectType != (uint)StructData.SOP_COMPONENT_TYPE.NONE)
                {
                    // For every type other than LINE and NONE, rect is a box. X and Y are the
                    // top-left corner, Width and Height the size, and the end point fields are
                    // zeroed.
                    new_header.ObjectStartX = (uint)rect.X;
                    new_header.ObjectStartY = (uint)rect.Y;
                    new_header.ObjectWidth = (uint)rect.Width;
                    new_header.ObjectHeight = (uint)rect.Height;
                    new_header.ObjectEndX = 0;
                    new_header.ObjectEndY = 0;
                    new_item.header_data = new_header;
                    GlobalData.ObjectAllList.Add(new_item);
                }

            }

            // The test only avoids a redundant write. After this method the flag is false whether
            // or not an entry was appended.
            if (GlobalData.EditInfo.saved_flg)
            {
                GlobalData.EditInfo.saved_flg = false;
            }
        }

        //---------------------
        // オブジェクト情報取得
        //---------------------
        public static object ItemGet(String obj_name)
        {
            // Returns the payload of the object's current entry, or null when the name is unknown
            // or deleted. The value is typed object, and its real type is the SOP_OBJECT_* struct
            // that ItemEdt stored for the object's type, for example SOP_OBJECT_RECTANGLE for
            // RECT. After a move, this is the payload taken over from the entry before the move.
            int index;
            object data = null;

            index = ObjectNameCheck(obj_name);
            if (index != -1)
            {
                data = ((StructData.StorageObjectItem)(GlobalData.ObjectAllList[index])).variable_data;
            }
            return (data);
        }

        //---------------------
        // オブジェクト追加変更
        //---------------------
        static int ItemEdt(uint type, String obj_name)
        {
            // Builds one history entry from shared UI state and appends it, returning the new
            // index, or -1 for an unrecognised type. An empty obj_name means a new object: a name
            // is issued and the entry is INPUT, or DOC_INPUT in multi mode. Any other name means a
            // change: the name is kept and the entry is EDIT_DATA, or DOC_CHANGE. Geometry comes
            // from GlobalData.MouseUI and attributes from the matching Info structure, so callers
            // fill those first. A change is a full snapshot, not a difference from the previous
            // entry.
            int i, ret = -1;
            String name = "";
            StructData.StorageObjectItem new_item;
            StructData.SOP_OBJECT_HEADER new_header = new StructData.SOP_OBJECT_HEADER();
            StructData.SOP_OBJECT_TEXT new_text = new StructData.SOP_OBJECT_TEXT();
            StructData.SOP_OBJECT_TEXT_PRINTER new_ptext = new StructData.SOP_OBJECT_TEXT_PRINTER();
            StructData.SOP_OBJECT_RECTANGLE new_rect = new StructData.SOP_OBJECT_RECTANGLE();
            StructData.SOP_OBJECT_FILL new_fill = new StructData.SOP_OBJECT_FILL();
            StructData.SOP_OBJECT_LINE new_line = new StructData.SOP_OBJECT_LINE();
            StructData.SOP_OBJECT_IMAGE new_image = new StructData.SOP_OBJECT_IMAGE();
            StructData.SOP_OBJECT_BARCODE_1D new_bar_1d = new StructData.SOP_OBJECT_BARCODE_1D();
            StructData.SOP_OBJECT_BARCODE_2D_SQRC new_bar_2d = new StructData.SOP_OBJECT_BARCODE_2D_SQRC();
            StructData.SOP_OBJECT_MACRO new_macro = new StructData.SOP_OBJECT_MACRO();

            // type selects the payload struct, the Info structure read, and which SopHeader name
            // counter advances. NONE is the delete path used by ItemDel and needs no Info
            // structure.
            switch (type)
            {

                //--------------------
                // テキスト追加、変更
                //--------------------
                case (uint)StructData.SOP_COMPONENT_TYPE.TEXT:

                    new_header.ObjectType = (uint)StructData.SOP_COMPONENT_TYPE.TEXT;
                    // Only the exact empty string selects the new-object path. Any other value,
                    // null included, is stored unchanged as the name of a changed object.
                    if (obj_name == "")
                    {
                        // Issuing a name also increments the per-type counter in SopHeader, so
                        // names are never reused within a document, even after a delete or an
                        // undo.
                        TextNameIssu(ref name);
                        new_header.ObjectName = name;
                        // Both paths test multi_operation_mode on their own, so whether an entry
                        // is single-step or grouped depends only on that flag at the moment of the
                        // call.
                        if (GlobalData.EditInfo.multi_operation_mode)
                        {
                            new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_INPUT);
                        }
                        else
                        {
                            new_header.OperationType = (uint)StructData.ObjectInputType.INPUT;
                        }
                    }
                    else
                    {
                        new_header.ObjectName = obj_name;
                        if (GlobalData.EditInfo.multi_operation_mode)
                        {
                            new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_CHANGE);
                        }
                        else
                        {
                            new_header.OperationType = (uint)StructData.ObjectInputType.EDIT_DATA;
                        }
                    }
                    // The casts to uint assume MouseUI.rect is non-negative. A negative value
                    // would be stored as a very large unsigned coordinate.
                    new_header.ObjectStartX = (uint)GlobalData.MouseUI.rect.X;
                    new_header.ObjectStartY = (uint)GlobalData.MouseUI.rect.Y;
                    new_header.ObjectWidth = (uint)GlobalData.MouseUI.rect.Width;
                    new_header.ObjectHeight = (uint)GlobalData.MouseUI.rect.Height;
                    new_header.ObjectEndX = 0;
                    new_header.ObjectEndY = 0;
                    // compo_angle goes into the header for every type except MACRO and NONE, which
                    // store 0. get_item_rect and MoveCheckPtext compare ObjectAngle with the
                    // AngleType constants to decide whether width and height swap.
                    new_header.ObjectAngle = (uint)GlobalData.TextInfo.compo_angle;

                    // Every text attribute is copied field by field from TextInfo, including the
                    // serial-number settings. TextSerialInit and TextSerialUpdate later act only
                    // on entries whose SerialNumber field is ON.
                    new_text.Text = GlobalData.TextInfo.text;
                    new_text.FontName = GlobalData.TextInfo.font_name;
                    new_text.FontSize = GlobalData.TextInfo.font_point;
                    new_text.Align = GlobalData.TextInfo.align;
                    new_text.AutoSize = GlobalData.TextInfo.auto_size;
                    new_text.FontBold = GlobalData.TextInfo.font_bold;
                    new_text.FontItalic = GlobalData.TextInfo.font_italic;
                    new_text.FontUnderline = GlobalData.TextInfo.font_underline;
                    new_text.FontStrikeout = GlobalData.TextInfo.font_strikeout;
                    new_text.CharSet = GlobalData.TextInfo.font_charset;
                    new_text.DateTime = GlobalData.TextInfo.date_time;
                    new_text.DateTimeSelect = GlobalData.TextInfo.date_time_select;
                    new_text.DateTimeType = GlobalData.TextInfo.date_time_type;
                    new_text.DateTimeOffset1 = GlobalData.TextInfo.date_time_offset1;
                    new_text.DateTimeOffset2 = GlobalData.TextInfo.date_time_offset2;
                    new_text.PrinterClock = GlobalData.TextInfo.printer_clock;
                    new_text.PrinterClockType = GlobalData.TextInfo.printer_clock_type;
                    new_text.SerialNumber = GlobalData.TextInfo.serial_number;
                    new_text.SerialNumberType = GlobalData.TextInfo.serial_number_type;
                    new_text.SerialIncDec = GlobalData.TextInfo.serial_incdec;
                    new_text.ObjectIncDec = GlobalData.TextInfo.object_incdec;
                    new_text.SerialCounter = GlobalData.TextInfo.counter;
                    new_text.SerialFormat = GlobalData.TextInfo.serial_format;
                    new_text.CounterInit = GlobalData.TextInfo.count_init;
                    new_text.CounterMax = GlobalData.TextInfo.count_max;
                    new_text.PrintSerial = GlobalData.TextInfo.print_serial;
                    new_text.PrintObject = GlobalData.TextInfo.print_object;

                    new_item = new StructData.StorageObjectItem();
                    // item.type duplicates header.ObjectType. MacroNameGet, DocMacroDelete,
                    // TextSerialUpdate and PrinterTypeChangeUpdate test item.type, while
                    // ObjectNameCheck's callers and HitTest read the header, so the two must stay
                    // equal in every entry.
                    new_item.type = type;
                    new_item.name = new_header.ObjectName;
                    new_item.header_data = new_header;
                    new_item.variable_data = new_text;
                    // Add returns the position of the appended entry, which is also what
                    // ObjectNameCheck returns for this name immediately afterwards.
                    ret = GlobalData.ObjectAllList.Add(new_item);
                    break;

                //-------------------------
                // プリンタ文字追加、変更
                //-------------------------
                case (uint)StructData.SOP_COMPONENT_TYPE.PTEXT:
                    // Printer text reads the same TextInfo as TEXT but has its own name counter,
                    // PTEXT, and its own payload struct, which holds printer-font and zoom fields
                    // in place of a Windows font description.
                    new_header.ObjectType = (uint)StructData.SOP_COMPONENT_TYPE.PTEXT;
                    if (obj_name == "")
                    {
                        PTextNameIssu(ref name);
                        new_header.ObjectName = name;
                        if (GlobalData.EditInfo.multi_operation_mode)
                        {
                            new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_INPUT);
                        }
                        else
                        {
                            new_header.OperationType = (uint)StructData.ObjectInputType.INPUT;
                        }
                    }
                    else
                    {
                        new_header.ObjectName = obj_name;
                        if (GlobalData.EditInfo.multi_operation_mode)
                        {
                            new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_CHANGE);
                        }
                        else
                        {
                            new_header.OperationType = (uint)StructData.ObjectInputType.EDIT_DATA;
                        }
                    }
                    new_header.ObjectStartX = (uint)GlobalData.MouseUI.rect.X;
                    new_header.ObjectStartY = (uint)GlobalData.MouseUI.rect.Y;
                    new_header.ObjectWidth = (uint)GlobalData.MouseUI.rect.Width;
                    new_header.ObjectHeight = (uint)GlobalData.MouseUI.rect.Height;
                    new_header.ObjectEndX = 0;
                    new_header.ObjectEndY = 0;
                    new_header.ObjectAngle = (uint)GlobalData.TextInfo.compo_angle;

                    new_ptext.Text = GlobalData.TextInfo.text;
                    new_ptext.PrinterFont = GlobalData.TextInfo.printer_font;
                    new_ptext.PrinterFont = GlobalData.TextInfo.printer_font_type;
                    new_ptext.FontBold = GlobalData.TextInfo.printer_font_bold;
                    new_ptext.FontUnderline = GlobalData.TextInfo.printer_font_underline;
                    new_ptext.FontItalic = GlobalData.TextInfo.printer_font_italic;
                    // These zoom factors are the values PrinterTypeChangeUpdate later caps,
                    // rescaling the stored box to match. get_item_rect and MoveCheckPtext also
                    // pass them to the bitmap measurement.
                    new_ptext.HeightZoom = GlobalData.TextInfo.printer_font_height_zoom;
                    new_ptext.WidthZoom = GlobalData.TextInfo.printer_font_width_zoom;
                    new_ptext.DateTime = GlobalData.TextInfo.date_time;
                    new_ptext.DateTimeSelect = GlobalData.TextInfo.date_time_select;
                    new_ptext.DateTimeType = GlobalData.TextInfo.date_time_type;
                    new_ptext.DateTimeOffset1 = GlobalData.TextInfo.date_time_offset1;
                    new_ptext.DateTimeOffset2 = GlobalData.TextInfo.date_time_offset2;
                    new_ptext.PrinterClock = GlobalData.TextInfo.printer_clock;
                    new_ptext.PrinterClockType = GlobalData.TextInfo.printer_clock_type;
                    new_ptext.SerialNumber = GlobalData.TextInfo.serial_number;
                    new_ptext.SerialNumberType = GlobalData.TextInfo.serial_number_type;
                    new_ptext.SerialIncDec = GlobalData.TextInfo.serial_incdec;
                    new_ptext.ObjectIncDec = GlobalData.TextInfo.object_incdec;
                    new_ptext.SerialCounter = GlobalData.TextInfo.counter;
                    new_ptext.SerialFormat = GlobalData.TextInfo.serial_format;
                    new_ptext.CounterInit = GlobalData.TextInfo.count_init;
                    new_ptext.CounterMax = GlobalData.TextInfo.count_max;
                    new_ptext.PrintSerial = GlobalData.TextInfo.print_serial;
                    new_ptext.PrintObject = GlobalData.TextInfo.print_object;

                    new_item = new StructData.StorageObjectItem();
                    new_item.type = type;
                    new_item.name = new_header.ObjectName;
                    new_item.header_data = new_header;
                    new_item.variable_data = new_ptext;
                    ret = GlobalData.ObjectAllList.Add(new_item);
                    break;


                //--------------------
                // 矩形追加、変更
                //--------------------
                case (uint)StructData.SOP_COMPONENT_TYPE.RECT:
                    new_header.ObjectType = (uint)StructData.SOP_COMPONENT_TYPE.RECT;

                    if (obj_name == "")
                    {
                        RectNameIssu(ref name);
                        new_header.ObjectName = name;
                        if (GlobalData.EditInfo.multi_operation_mode)
                        {
                            new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_INPUT);
                        }
                        else
                        {
                            new_header.OperationType = (uint)StructData.ObjectInputType.INPUT;
                        }
                    }
                    else
                    {
                        new_header.ObjectName = obj_name;
                        if (GlobalData.EditInfo.multi_operation_mode)
                        {
                            new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_CHANGE);
                        }
                        else
                        {
                            new_header.OperationType = (uint)StructData.ObjectInputType.EDIT_DATA;
                        }
                    }
                    new_header.ObjectStartX = (uint)GlobalData.MouseUI.rect.X;
                    new_header.ObjectStartY = (uint)GlobalData.MouseUI.rect.Y;
                    new_header.ObjectWidth = (uint)GlobalData.MouseUI.rect.Width;
                    new_header.ObjectHeight = (uint)GlobalData.MouseUI.rect.Height;
                    new_header.ObjectEndX = 0;
                    new_header.ObjectEndY = 0;
                    new_header.ObjectAngle = (uint)GlobalData.RectInfo.compo_angle;
                    // Line type, line width and corner style make up the whole rectangle payload.
                    // The rectangle's position and size live only in the header.
                    new_rect.LineType = GlobalData.RectInfo.line_type;
                    new_rect.LineWidth = GlobalData.RectInfo.line_width;
                    new_rect.CornerType = GlobalData.RectInfo.corner_type;
                    new_item = new StructData.StorageObjectItem();
                    new_item.type = type;
                    new_item.name = new_header.ObjectName;
                    new_item.header_data = new_header;
                    new_item.variable_data = new_rect;
                    ret = GlobalData.ObjectAllList.Add(new_item);


                    break;

                //--------------------
                // 塗り潰し追加、変更
                //--------------------
                case (uint)StructData.SOP_COMPONENT_TYPE.FILL:
                    new_header.ObjectType = (uint)StructData.SOP_COMPONENT_TYPE.FILL;

                    if (obj_name == "")
                    {
                        FillNameIssu(ref name);
                        new_header.ObjectName = name;
                        if (GlobalData.EditInfo.multi_operation_mode)
                        {
                            new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_INPUT);
                        }
                        else
                        {
                            new_header.OperationType = (uint)StructData.ObjectInputType.INPUT;
                        }
                    }
                    else
                    {
                        new_header.ObjectName = obj_name;
                        if (GlobalData.EditInfo.multi_operation_mode)
                        {
                            new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_CHANGE);
                        }
                        else
                        {
                            new_header.OperationType = (uint)StructData.ObjectInputType.EDIT_DATA;
                        }
                    }
                    new_header.ObjectStartX = (uint)GlobalData.MouseUI.rect.X;
                    new_header.ObjectStartY = (uint)GlobalData.MouseUI.rect.Y;
                    new_header.ObjectWidth = (uint)GlobalData.MouseUI.rect.Width;
                    new_header.ObjectHeight = (uint)GlobalData.MouseUI.rect.Height;
                    new_header.ObjectEndX = 0;
                    new_header.ObjectEndY = 0;
                    new_header.ObjectAngle = (uint)GlobalData.FillInfo.compo_angle;
                    // A fill stores just its color and corner style, and its area is the header
                    // box taken from MouseUI.rect like any other box type.
                    new_fill.FillColor = GlobalData.FillInfo.color;
                    new_fill.CornerType = GlobalData.FillInfo.corner_type;
                    new_item = new StructData.StorageObjectItem();
                    new_item.type = type;
                    new_item.name = new_header.ObjectName;
                    new_item.header_data = new_header;
                    new_item.variable_data = new_fill;
                    ret = GlobalData.ObjectAllList.Add(new_item);

                    break;

                //-------------------
                // 線追加、変更
                //-------------------
                case (uint)StructData.SOP_COMPONENT_TYPE.LINE:
                    new_header.ObjectType = (uint)StructData.SOP_COMPONENT_TYPE.LINE;

                    if (obj_name == "")
                    {
                        LineNameIssu(ref name);
                        new_header.ObjectName = name;
                        if (GlobalData.EditInfo.multi_operation_mode)
                        {
                            new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_INPUT);
                        }
                        else
                        {
                            new_header.OperationType = (uint)StructData.ObjectInputType.INPUT;
                        }
                    }
                    else
                    {
                        new_header.ObjectName = obj_name;
                        if (GlobalData.EditInfo.multi_operation_mode)
                        {
                            new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_CHANGE);
                        }
                        else
                        {
                            new_header.OperationType = (uint)StructData.ObjectInputType.EDIT_DATA;
                        }
                    }
                    // A line is stored as two endpoints taken from start_point/end_point, not from
                    // MouseUI.rect, and its width and height stay 0.
                    new_header.ObjectStartX = (uint)GlobalData.MouseUI.start_point.X;
                    new_header.ObjectStartY = (uint)GlobalData.MouseUI.start_point.Y;
                    new_header.ObjectWidth = 0;
                    new_header.ObjectHeight = 0;
                    new_header.ObjectEndX = (uint)GlobalData.MouseUI.end_point.X;
                    new_header.ObjectEndY = (uint)GlobalData.MouseUI.end_point.Y;
                    // The angle is stored for a line as well, although a line's orientation is
                    // already carried by its two endpoints.
                    new_header.ObjectAngle = (uint)GlobalData.LineInfo.compo_angle;
                    new_line.LineType = GlobalData.LineInfo.line_type;
                    new_line.LineWidth = GlobalData.LineInfo.line_width;
                    new_item = new StructData.StorageObjectItem();
                    new_item.type = type;
                    new_item.name = new_header.ObjectName;
                    new_item.header_data = new_header;
                    new_item.variable_data = new_line;
                    ret = GlobalData.ObjectAllList.Add(new_item);

                    break;

                //--------------------
                // イメージ追加、変更
                //--------------------
                case (uint)StructData.SOP_COMPONENT_TYPE.IMAGE:
                    new_header.ObjectType = (uint)StructData.SOP_COMPONENT_TYPE.IMAGE;

                    if (obj_name == "")
                    {
                        ImageNameIssu(ref name);
                        new_header.ObjectName = name;
                        if (GlobalData.EditInfo.multi_operation_mode)
                        {
                            new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_INPUT);
                        }
                        else
                        {
                            new_header.OperationType = (uint)StructData.ObjectInputType.INPUT;
                        }
                    }
                    else
                    {
                        new_header.ObjectName = obj_name;
                        if (GlobalData.EditInfo.multi_operation_mode)
                        {
                            new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_CHANGE);
                        }
                        else
                        {
                            new_header.OperationType = (uint)StructData.ObjectInputType.EDIT_DATA;
                        }
                    }
                    new_header.ObjectStartX = (uint)GlobalData.MouseUI.rect.X;
                    new_header.ObjectStartY = (uint)GlobalData.MouseUI.rect.Y;
                    new_header.ObjectWidth = (uint)GlobalData.MouseUI.rect.Width;
                    new_header.ObjectHeight = (uint)GlobalData.MouseUI.rect.Height;
                    new_header.ObjectEndX = 0;
                    new_header.ObjectEndY = 0;
                    new_header.ObjectAngle = (uint)GlobalData.ImageInfo.compo_angle;
                    // The header size comes from MouseUI.rect while OriginalWidth and
                    // OriginalHeight come from ImageInfo, so the box on the page and the source
                    // bitmap's dimensions are set independently.
                    new_image.OriginalWidth = GlobalData.ImageInfo.original_width;
                    new_image.OriginalHeight = GlobalData.ImageInfo.original_height;
                    new_image.OriginalLineSize = GlobalData.ImageInfo.original_line_size;
                    new_image.OriginalDataSize = GlobalData.ImageInfo.original_total_size;
                    new_image.Aspect = GlobalData.ImageInfo.aspect;
                    new_image.OriginalData = GlobalData.ImageInfo.original_data;
                    new_item = new StructData.StorageObjectItem();
                    new_item.type = type;
                    new_item.name = new_header.ObjectName;
                    new_item.header_data = new_header;
                    new_item.variable_data = new_image;
                    ret = GlobalData.ObjectAllList.Add(new_item);

                    break;

                //--------------------
                // ﾊﾞｰｺｰﾄﾞ追加、変更
                //--------------------
                case (uint)StructData.SOP_COMPONENT_TYPE.BARCODE_1D:
                    new_item = new StructData.StorageObjectItem();
                    new_header.ObjectType = (uint)StructData.SOP_COMPONENT_TYPE.BARCODE_1D;

                    if (obj_name == "")
                    {
                        Bar1NameIssu(ref name);
                        new_header.ObjectName = name;
                        if (GlobalData.EditInfo.multi_operation_mode)
                        {
                            new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_INPUT);
                        }
                        else
                        {
                            new_header.OperationType = (uint)StructData.ObjectInputType.INPUT;
                        }
                    }
                    else
                    {
                        new_header.ObjectName = obj_name;
                        if (GlobalData.EditInfo.multi_operation_mode)
                        {
                            new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_CHANGE);
                        }
                        else
                        {
                            new_header.OperationType = (uint)StructData.ObjectInputType.EDIT_DATA;
                        }
                    }
                    new_header.ObjectStartX = (uint)GlobalData.MouseUI.rect.X;
                    new_header.ObjectStartY = (uint)GlobalData.MouseUI.rect.Y;
                    new_header.ObjectWidth = (uint)GlobalData.MouseUI.rect.Width;
                    new_header.ObjectHeight = (uint)GlobalData.MouseUI.rect.Height;
                    new_header.ObjectEndX = 0;
                    new_header.ObjectEndY = 0;
                    new_header.ObjectAngle = (uint)GlobalData.BarcodeInfo.compo_angle;
                    // Both barcode kinds draw from the single BarcodeInfo structure. The 1D case
                    // takes the HRI settings and bar width, and the 2D case takes cell size,
                    // symbol size and error correction level.
                    new_bar_1d.HriLocate = GlobalData.BarcodeInfo.hri_locate;
                    new_bar_1d.HriSize = GlobalData.BarcodeInfo.hri_size;
                    new_bar_1d.SerialNumber = GlobalData.BarcodeInfo.serial_number;
                    new_bar_1d.SerialNumberType = GlobalData.BarcodeInfo.serial_number_type;
                    new_bar_1d.SerialIncDec = GlobalData.BarcodeInfo.serial_incdec;
                    new_bar_1d.ObjectIncDec = GlobalData.BarcodeInfo.object_incdec;
                    new_bar_1d.SerialCounter = GlobalData.BarcodeInfo.counter;
                    new_bar_1d.SerialFormat = GlobalData.BarcodeInfo.serial_format;
                    new_bar_1d.CounterInit = GlobalData.BarcodeInfo.count_init;
                    new_bar_1d.CounterMax = GlobalData.BarcodeInfo.count_max;
                    new_bar_1d.PrintSerial = GlobalData.BarcodeInfo.print_serial;
                    new_bar_1d.PrintObject = GlobalData.BarcodeInfo.print_object;
                    new_bar_1d.BarcodeData = GlobalData.BarcodeInfo.barcode_data;
                    // The stored size is the length of barcode_data, so barcode_data must not be
                    // null when this case runs.
                    new_bar_1d.BarcodeDataSize = GlobalData.BarcodeInfo.barcode_data.Length;
                    new_bar_1d.BarcodeType = GlobalData.BarcodeInfo.barcode_type;
                    new_bar_1d.BarWidth = GlobalData.BarcodeInfo.bar_width;
                    new_item.type = type;
                    new_item.name = new_header.ObjectName;
                    new_item.header_data = new_header;
                    new_item.variable_data = new_bar_1d;
                    ret = GlobalData.ObjectAllList.Add(new_item);

                    break;

                //--------------------
                // 2D ﾊﾞｰｺｰﾄﾞ追加、変更
                //--------------------
                case (uint)StructData.SOP_COMPONENT_TYPE.BARCODE_2D_SQRC:
                    new_item = new StructData.StorageObjectItem();
                    new_header.ObjectType = (uint)StructData.SOP_COMPONENT_TYPE.BARCODE_2D_SQRC;

                    if (obj_name == "")
                    {
                        Bar2NameIssu(ref name);
                        new_header.ObjectName = name;
                        if (GlobalData.EditInfo.multi_operation_mode)
                        {
                            new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_INPUT);
                        }
                        else
                        {
                            new_header.OperationType = (uint)StructData.ObjectInputType.INPUT;
                        }
                    }
                    else
                    {
                        new_header.ObjectName = obj_name;
                        if (GlobalData.EditInfo.multi_operation_mode)
                        {
                            new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_CHANGE);
                        }
                        else
                        {
                            new_header.OperationType = (uint)StructData.ObjectInputType.EDIT_DATA;
                        }
                    }
                    new_header.ObjectStartX = (uint)GlobalData.MouseUI.rect.X;
                    new_header.ObjectStartY = (uint)GlobalData.MouseUI.rect.Y;
                    new_header.ObjectWidth = (uint)GlobalData.MouseUI.rect.Width;
                    new_header.ObjectHeight = (uint)GlobalData.MouseUI.rect.Height;
                    new_header.ObjectEndX = 0;
                    new_header.ObjectEndY = 0;
                    new_header.ObjectAngle = (uint)GlobalData.BarcodeInfo.compo_angle;
                    // BarcodeType is copied first because the QR and PDF417 tests below read the
                    // value already stored in new_bar_2d, not BarcodeInfo.
                    new_bar_2d.BarcodeType = GlobalData.BarcodeInfo.barcode_type;
                    new_bar_2d.BarcodeData = GlobalData.BarcodeInfo.barcode_data;
                    new_bar_2d.BarcodeDataSize = GlobalData.BarcodeInfo.barcode_data.Length;
                    // Hidden data and PNG are copied only for QR codes, and both source arrays
                    // must be non-null in that case.
                    if (new_bar_2d.BarcodeType == (int)StructData.SopHeader.BarcodeType.QRCODE)
                    {
                        new_bar_2d.HiddenBarcodeData = GlobalData.BarcodeInfo.hidden_barcode_data;
                        new_bar_2d.HiddenBarcodeDataSize = GlobalData.BarcodeInfo.hidden_barcode_data.Length;
                        new_bar_2d.PngData = GlobalData.BarcodeInfo.sqrc_png;
                        new_bar_2d.PngDataSize = GlobalData.BarcodeInfo.sqrc_png.Length;
                    }
                    // The stored cell size is one less than the UI value. For example, a UI cell
                    // size of 4 is stored as 3.
                    new_bar_2d.CellSize = GlobalData.BarcodeInfo.cell_size - 1;
                    // For PDF417 the SymbolSize field carries the column count. For all other 2D
                    // types it carries the symbol size.
                    if (new_bar_2d.BarcodeType == (int)StructData.SopHeader.BarcodeType.PDF417)
                    {
                        new_bar_2d.SymbolSize = GlobalData.BarcodeInfo.columns_num;
                    }
                    else
                    {
                        new_bar_2d.SymbolSize = GlobalData.BarcodeInfo.symbol_size;
                    }
                    new_bar_2d.EccLevel = GlobalData.BarcodeInfo.ecc_level;
                    new_bar_2d.SerialNumber = GlobalData.BarcodeInfo.serial_number;
                    new_bar_2d.SerialNumberType = GlobalData.BarcodeInfo.serial_number_type;
                    new_bar_2d.SerialIncDec = GlobalData.BarcodeInfo.serial_incdec;
                    new_bar_2d.ObjectIncDec = GlobalData.BarcodeInfo.object_incdec;
                    new_bar_2d.SerialCounter = GlobalData.BarcodeInfo.counter;
                    new_bar_2d.SerialFormat = GlobalData.BarcodeInfo.serial_format;
                    new_bar_2d.CounterInit = GlobalData.BarcodeInfo.count_init;
                    new_bar_2d.CounterMax = GlobalData.BarcodeInfo.count_max;
                    new_bar_2d.PrintSerial = GlobalData.BarcodeInfo.print_serial;
                    new_bar_2d.PrintObject = GlobalData.BarcodeInfo.print_object;
                    new_item.type = type;
                    new_item.name = new_header.ObjectName;
                    new_item.header_data = new_header;
                    new_item.variable_data = new_bar_2d;
                    ret = GlobalData.ObjectAllList.Add(new_item);

                    break;

                //--------------------
                // マクロ追加、変更
                //--------------------
                case (uint)StructData.SOP_COMPONENT_TYPE.MACRO:
                    new_header.ObjectType = (uint)StructData.SOP_COMPONENT_TYPE.MACRO;

                    if (obj_name == "")
                    {
                        MacroNameIssu(ref name);
                        new_header.ObjectName = name;
                        if (GlobalData.EditInfo.multi_operation_mode)
                        {
                            new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_INPUT);
                        }
                        else
                        {
                            new_header.OperationType = (uint)StructData.ObjectInputType.INPUT;
                        }
                    }
                    else
                    {
                        new_header.ObjectName = obj_name;
                        if (GlobalData.EditInfo.multi_operation_mode)
                        {
                            new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_CHANGE);
                        }
                        else
                        {
                            new_header.OperationType = (uint)StructData.ObjectInputType.EDIT_DATA;
                        }
                    }
                    // A macro has no place on the page, so every coordinate, both sizes and the
                    // angle are zero. Its payload carries only the start and end command lists.
                    new_header.ObjectStartX = 0;
                    new_header.ObjectStartY = 0;
                    new_header.ObjectWidth = 0;
                    new_header.ObjectHeight = 0;
                    new_header.ObjectEndX = 0;
                    new_header.ObjectEndY = 0;
                    new_header.ObjectAngle = 0;
                    // The command counts are taken from the lists at this moment. The lists
                    // themselves are stored directly in the entry, not copied.
                    new_macro.StartCommandNumber = (uint)GlobalData.CommandInfo.command_start.Count;
                    new_macro.StartCommand = GlobalData.CommandInfo.command_start;
                    new_macro.EndCommandNumber = (uint)GlobalData.CommandInfo.command_end.Count;
                    new_macro.EndCommand = GlobalData.CommandInfo.command_end;
                    new_item = new StructData.StorageObjectItem();
                    new_item.type = type;
                    new_item.name = new_header.ObjectName;
                    new_item.header_data = new_header;
                    new_item.variable_data = new_macro;
                    ret = GlobalData.ObjectAllList.Add(new_item);

                    break;

                //--------------------
                // オブジェクト削除
                //--------------------
                case (uint)StructData.SOP_COMPONENT_TYPE.NONE:
                    // A deletion appends a tombstone entry with type NONE and no variable data.
                    // After that, ObjectNameCheck treats the name as gone.
                    new_header.ObjectType = (uint)StructData.SOP_COMPONENT_TYPE.NONE;
                    // The tombstone keeps the deleted name so that ObjectNameCheck can stop on it.
                    // obj_name is not checked against existing objects, so deleting an unknown or
                    // already deleted name still appends a tombstone.
                    new_header.ObjectName = obj_name;
                    if (GlobalData.EditInfo.multi_operation_mode)
                    {
                        new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_DELETE);
                    }
                    else
                    {
                        new_header.OperationType = (uint)StructData.ObjectInputType.DELETE;
                    }
                    new_header.ObjectStartX = 0;
                    new_header.ObjectStartY = 0;
                    new_header.ObjectWidth = 0;
                    new_header.ObjectHeight = 0;
                    new_header.ObjectEndX = 0;
                    new_header.ObjectEndY = 0;
                    new_header.ObjectAngle = 0;
                    new_item = new StructData.StorageObjectItem();
                    new_item.type = type;
                    new_item.name = new_header.ObjectName;
                    new_item.header_data = new_header;
                    new_item.variable_data = null;
                    ret = GlobalData.ObjectAllList.Add(new_item);
                    break;
                // An unrecognised type appends nothing and leaves ret at -1, which ItemChg reports
                // as false. saved_flg is still cleared below.
                default:
                    break;
            }

            if (GlobalData.EditInfo.saved_flg)
            {
                GlobalData.EditInfo.saved_flg = false;
            }

            return (ret);
        }

        //---------------------
        // オブジェクト追加
        //---------------------
        public static int ItemAdd(uint type, String obj_name)
        {
            // Returns ItemEdt's index, or -1 for an unrecognised type. With obj_name "" it creates
            // a new object. Passing a name records a change instead, exactly as ItemChg does, so
            // the method name does not restrict the path.
            return (ItemEdt(type, obj_name));
        }

        //---------------------
        // オブジェクト変更
        //---------------------
        public static bool ItemChg(uint type, String obj_name)
        {
            int ret;

            // false comes only from ItemEdt's -1 for an unrecognised type. The name is not
            // checked, so a change to an unknown or deleted name still appends an EDIT_DATA or
            // DOC_CHANGE entry. ObjectNameCheck then finds that entry as the name's current state.
            ret = ItemEdt(type, obj_name);
            if (ret == -1)
            {
                return (false);

            }
            return (true);
        }

        //---------------------
        // オブジェクト削除
        //---------------------
        public static void ItemDel(String obj_name)
        {
            // Appends a DELETE tombstone, or DOC_DELETE in multi mode, through ItemEdt's NONE
            // case. The object's earlier entries stay in the list, so undoing the tombstone
            // restores the state before the delete.
            ItemEdt((uint)StructData.SOP_COMPONENT_TYPE.NONE, obj_name);

            if (GlobalData.EditInfo.saved_flg)
            {
                GlobalData.EditInfo.saved_flg = false;
            }
        }

        //---------------------
        // オブジェクト貼付
        //---------------------
        public static void ItemPaste(int x, int y)
        {
            // Appends a copy of EditInfo.copy_item at (x, y) under a freshly issued name. Size,
            // angle and operation kind come from the copied header. Only the start point is
            // replaced, and a line's end point moves with it, so the copy keeps the original's
            // shape.
            StructData.StorageObjectItem new_item = new StructData.StorageObjectItem();
            StructData.StorageObjectItem copy_item = new StructData.StorageObjectItem();
            String name = "";

            // The unboxing cast requires copy_item to be a boxed StorageObjectItem, so a paste
            // must follow a copy that stored one.
            copy_item = (StructData.StorageObjectItem)GlobalData.EditInfo.copy_item;
            StructData.SOP_OBJECT_HEADER old_header = (StructData.SOP_OBJECT_HEADER)copy_item.header_data;
            StructData.SOP_OBJECT_HEADER new_header = new StructData.SOP_OBJECT_HEADER();
            new_header.ObjectType = old_header.ObjectType;
            new_header.ObjectAngle = old_header.ObjectAngle;
            new_header.ObjectWidth = old_header.ObjectWidth;
            new_header.ObjectHeight = old_header.ObjectHeight;
            // Keeping the copied OperationType means that, outside multi mode, a copy taken from a
            // MOVE entry is pasted as MOVE rather than INPUT. ObjectDelete treats MOVE as
            // single-step, and the pasted name has no other entry, so one undo removes the pasted
            // object.
            new_header.OperationType = old_header.OperationType;
            new_header.ObjectEndX = old_header.ObjectEndX;
            new_header.ObjectEndY = old_header.ObjectEndY;
            // x and y must be non-negative, because the cast to uint is unchecked and a negative
            // value would be stored as a very large coordinate.
            new_header.ObjectStartX = (uint)x;
            new_header.ObjectStartY = (uint)y;


            // Each paste advances the counter of the copied type, so pasting one clipboard item
            // twice gives two distinct names, such as RECT000004 and then RECT000005.
            switch (old_header.ObjectType)
            {
                case (uint)StructData.SOP_COMPONENT_TYPE.TEXT:
                    TextNameIssu(ref name);
                    break;
                case (uint)StructData.SOP_COMPONENT_TYPE.PTEXT:
                    PTextNameIssu(ref name);
                    break;
                case (uint)StructData.SOP_COMPONENT_TYPE.RECT:
                    RectNameIssu(ref name);
                    break;
                case (uint)StructData.SOP_COMPONENT_TYPE.FILL:
                    FillNameIssu(ref name);
                    break;
                // A line is moved by the same offset as its start point so it keeps its shape.
                // Example: the old start is (100, 50) and the end (200, 80); pasting at (40, 20)
                // gives an offset of (60, 30) and a new end of (140, 50). When the paste point
                // lies beyond the old start, the unsigned subtraction wraps around, but adding it
                // back modulo 2^32 still gives the correct end point.
                case (uint)StructData.SOP_COMPONENT_TYPE.LINE:
                    LineNameIssu(ref name);
                    int off_x = (int)(old_header.ObjectStartX - new_header.ObjectStartX);
                    int off_y = (int)(old_header.ObjectStartY - new_header.ObjectStartY);
                    new_header.ObjectEndX = new_header.ObjectEndX - (uint)off_x;
                    new_header.ObjectEndY = new_header.ObjectEndY - (uint)off_y;
                    break;
                case (uint)StructData.SOP_COMPONENT_TYPE.BARCODE_1D:
                    Bar1NameIssu(ref name);
                    break;
                case (uint)StructData.SOP_COMPONENT_TYPE.BARCODE_2D_SQRC:
                    Bar2NameIssu(ref name);
                    break;
                case (uint)StructData.SOP_COMPONENT_TYPE.MACRO:
                    MacroNameIssu(ref name);
                    break;
                case (uint)StructData.SOP_COMPONENT_TYPE.IMAGE:
                    ImageNameIssu(ref name);
                    break;
                default:
                    break;
            }
            new_header.ObjectName = name;

            // The payload of the copied item is carried over to the pasted item rather than
            // rebuilt.
            new_item = copy_item;
            // The newly issued name goes into both item.name and, above, header.ObjectName,
            // keeping the two equal as the readers in this class expect.
            new_item.name = name;
            // Only the four single-step kinds are converted to their grouped DOC_* forms with the
            // current group number. Any other OperationType is kept exactly as it was copied.
            if (GlobalData.EditInfo.multi_operation_mode)
            {
                if (new_header.OperationType == (uint)StructData.ObjectInputType.INPUT)
                {
                    new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_INPUT);
                }
                else if (new_header.OperationType == (uint)StructData.ObjectInputType.EDIT_DATA)
                {
                    new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_CHANGE);
                }
                else if (new_header.OperationType == (uint)StructData.ObjectInputType.MOVE)
                {
                    new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_MOVE);
                }
                else if (new_header.OperationType == (uint)StructData.ObjectInputType.DELETE)
                {
                    new_header.OperationType = (uint)((uint)(GlobalData.EditInfo.multi_unique_no << 16) | (int)StructData.ObjectInputType.DOC_DELETE);
                }
            }
            // The fresh header replaces the copied one before the append, so the entry carries the
            // new name and position, and copy_item keeps its own header for the next paste.
            new_item.header_data = new_header;
            GlobalData.ObjectAllList.Add(new_item);
            if (GlobalData.EditInfo.saved_flg)
            {
                GlobalData.EditInfo.saved_flg = false;
            }
        }

        //---------------------
        // ヘッダ初期化
        //---------------------
        public static void HeaderInit()
        {
            // Fills SopHeader with fixed values: identity fields, the default printer, print
            // modes, zoom and densities, the maximum page for the current DPI, zero margins and
            // zeroed name counters. It then turns grid display and snapping off and picks the grid
            // size. Apart from the fields that follow CURRENT_DPI, the values SopHeader ends up
            // with are constants that do not depend on HeaderInfo.
            GlobalData.SopHeader.MagicNumber = DefineData.MAGIC_NUMBER;
            GlobalData.SopHeader.MajorVersion = DefineData.VERSION_MAJOR;
            GlobalData.SopHeader.MinorVersion = DefineData.VERSION_MINOR;
            GlobalData.SopHeader.Printer = GlobalData.HeaderInfo.Printer;
            GlobalData.SopHeader.BeforeImagePrint = GlobalData.HeaderInfo.BeforeImagePrint;
            GlobalData.SopHeader.AfterImagePrint = GlobalData.HeaderInfo.AfterImagePrint;
            GlobalData.SopHeader.BeforeDensity = GlobalData.HeaderInfo.BeforeDensity;
            GlobalData.SopHeader.AfterDensity = GlobalData.HeaderInfo.AfterDensity;
            GlobalData.SopHeader.Printer = (int)StructData.SopHeader.PrinterType.HS96;
            GlobalData.SopHeader.BeforeImagePrint = (int)StructData.SopHeader.ImagePrintMode.Hi;
            GlobalData.SopHeader.AfterImagePrint = (int)StructData.SopHeader.ImagePrintMode.Hi;
            GlobalData.SopHeader.Zoom = DefineData.DEFAULT_ZOOM;
            GlobalData.SopHeader.BeforeDensity = (int)StructData.SopHeader.OutputDensity.Normal;
            GlobalData.SopHeader.AfterDensity = (int)StructData.SopHeader.OutputDensity.Normal;
            if (GlobalData.CURRENT_DPI == (int)GlobalData.CURRENT_RESOLUTION.COMPATIBILITY)
            {
                GlobalData.SopHeader.PageWidth = (uint)StructData.SopHeader.Page_Type.MAX_PAGE_WIDTH_96;
                GlobalData.SopHeader.PageHeight = (uint)StructData.SopHeader.Page_Type.MAX_PAGE_HEIGHT_96;
            }
            else
            {
                GlobalData.SopHeader.PageWidth = (uint)StructData.SopHeader.Page_Type.MAX_PAGE_WIDTH_144;
                GlobalData.SopHeader.PageHeight = (uint)StructData.SopHeader.Page_Type.MAX_PAGE_HEIGHT_144;
            }
            GlobalData.SopHeader.MarginTop = 0;
            GlobalData.SopHeader.MarginBottom = 0;
            GlobalData.SopHeader.MarginLeft = 0;
            GlobalData.SopHeader.MarginRight = 0;
            // These are the counters the *NameIssu methods read and advance. ObjectNum, which
            // ObjectIdIssu advances, is not reset here.
            GlobalData.SopHeader.TextNum = 0;
            GlobalData.SopHeader.PTextNum = 0;
            GlobalData.SopHeader.RectNum = 0;
            GlobalData.SopHeader.FillNum = 0;
            GlobalData.SopHeader.LineNum = 0;
            GlobalData.SopHeader.ImageNum = 0;
            GlobalData.SopHeader.Bar1Num = 0;
            GlobalData.SopHeader.Bar2Num = 0;
            GlobalData.SopHeader.MacroNum = 0;
            // Grid display and snapping start off. HeaderSet later turns these booleans into the
            // GridViewMode and GridAlignMode values stored in SopHeader.
            GlobalData.ConfigInfo.grid_view = false;
            GlobalData.ConfigInfo.magnet = false;
            if (GlobalData.CURRENT_DPI == (int)GlobalData.CURRENT_RESOLUTION.COMPATIBILITY)
            {
                GlobalData.ConfigInfo.grid = 16;
            }
            else
            {
                GlobalData.ConfigInfo.grid = 24;
            }
        }

        //---------------------
        // ヘッダデータ設定
        //---------------------
        public static void HeaderSet()
        {
            // Copies the current editing settings into SopHeader, turning the two ConfigInfo
            // booleans into ON/OFF values and taking page, printer, print, zoom and density values
            // from HeaderInfo. It copies neither the name counters nor ObjectNum, so SopHeader
            // keeps whatever the *NameIssu methods and ObjectIdIssu left there.
            if (GlobalData.ConfigInfo.grid_view)
            {
                GlobalData.SopHeader.Grid = (uint)StructData.SopHeader.GridViewMode.ON;
            }
            else
            {
                GlobalData.SopHeader.Grid = (uint)StructData.SopHeader.GridViewMode.OFF;
            }
            // The grid size is stored as is, for example 24 after HeaderInit at the higher DPI.
            GlobalData.SopHeader.GridUnit = (uint)GlobalData.ConfigInfo.grid;
            if (GlobalData.ConfigInfo.magnet)
            {
                GlobalData.SopHeader.GridAlign = (uint)StructData.SopHeader.GridAlignMode.ON;
            }
            else
            {
                GlobalData.SopHeader.GridAlign = (uint)StructData.SopHeader.GridAlignMode.OFF;
            }
            GlobalData.SopHeader.Printer = GlobalData.HeaderInfo.Printer;
            GlobalData.SopHeader.BeforeImagePrint = GlobalData.HeaderInfo.BeforeImagePrint;
            GlobalData.SopHeader.AfterImagePrint = GlobalData.HeaderInfo.AfterImagePrint;
            GlobalData.SopHeader.Zoom = GlobalData.HeaderInfo.Zoom;
            GlobalData.SopHeader.BeforeDensity = GlobalData.HeaderInfo.BeforeDensity;
            GlobalData.SopHeader.AfterDensity = GlobalData.HeaderInfo.AfterDensity;
            GlobalData.SopHeader.PageWidth = GlobalData.HeaderInfo.PageWidth;
            GlobalData.SopHeader.PageHeight = GlobalData.HeaderInfo.PageHeight;
            GlobalData.SopHeader.MarginTop = GlobalData.HeaderInfo.MarginTop;
            GlobalData.SopHeader.MarginBottom = GlobalData.HeaderInfo.MarginBottom;
            GlobalData.SopHeader.MarginLeft = GlobalData.HeaderInfo.MarginLeft;
            GlobalData.SopHeader.MarginRight = GlobalData.HeaderInfo.MarginRight;
        }

        //---------------------
        // ヘッダデータ取得
        //---------------------
        public static void HeaderGet()
        {
            // The reverse of HeaderSet: it loads SopHeader values into HeaderInfo and ConfigInfo.
            // It also copies the per-type name counters into HeaderInfo, which HeaderSet never
            // copies back.
            GlobalData.HeaderInfo.Printer = GlobalData.SopHeader.Printer;
            GlobalData.HeaderInfo.BeforeImagePrint = GlobalData.SopHeader.BeforeImagePrint;
            GlobalData.HeaderInfo.AfterImagePrint = GlobalData.SopHeader.AfterImagePrint;
            GlobalData.HeaderInfo.Zoom = GlobalData.SopHeader.Zoom;
            GlobalData.HeaderInfo.BeforeDensity = GlobalData.SopHeader.BeforeDensity;
            GlobalData.HeaderInfo.AfterDensity = GlobalData.SopHeader.AfterDensity;
            GlobalData.HeaderInfo.PageWidth = GlobalData.SopHeader.PageWidth;
            GlobalData.HeaderInfo.PageHeight = GlobalData.SopHeader.PageHeight;
            GlobalData.HeaderInfo.MarginTop = GlobalData.SopHeader.MarginTop;
            GlobalData.HeaderInfo.MarginBottom = GlobalData.SopHeader.MarginBottom;
            GlobalData.HeaderInfo.MarginLeft = GlobalData.SopHeader.MarginLeft;
            GlobalData.HeaderInfo.MarginRight = GlobalData.SopHeader.MarginRight;
            // HeaderInfo's counters are refreshed only here and zeroed in NewEdit. Name issuing
            // reads SopHeader's counters, so editing the HeaderInfo copies does not change which
            // names are issued.
            GlobalData.HeaderInfo.TextNum = GlobalData.SopHeader.TextNum;
            GlobalData.HeaderInfo.PTextNum = GlobalData.SopHeader.PTextNum;
            GlobalData.HeaderInfo.RectNum = GlobalData.SopHeader.RectNum;
            GlobalData.HeaderInfo.FillNum = GlobalData.SopHeader.FillNum;
            GlobalData.HeaderInfo.LineNum = GlobalData.SopHeader.LineNum;
            GlobalData.HeaderInfo.ImageNum = GlobalData.SopHeader.ImageNum;
            GlobalData.HeaderInfo.Bar1Num = GlobalData.SopHeader.Bar1Num;
            GlobalData.HeaderInfo.Bar2Num = GlobalData.SopHeader.Bar2Num;
            GlobalData.HeaderInfo.MacroNum = GlobalData.SopHeader.MacroNum;
            // Any stored Grid value other than OFF counts as on. The same rule applies to
            // GridAlign below, so an unexpected value shows the grid or enables snapping instead
            // of failing.
            if (GlobalData.SopHeader.Grid == (uint)StructData.SopHeader.GridViewMode.OFF)
            {
                GlobalData.ConfigInfo.grid_view = false;
            }
            else
            {
                GlobalData.ConfigInfo.grid_view = true;
            }
            GlobalData.ConfigInfo.grid = (int)GlobalData.SopHeader.GridUnit;
            if (GlobalData.SopHeader.GridAlign == (uint)StructData.SopHeader.GridAlignMode.OFF)
            {
                GlobalData.ConfigInfo.magnet = false;
            }
            else
            {
                GlobalData.ConfigInfo.magnet = true;
            }
        }

        //---------------------
        // シリアル換算
        //---------------------
        public static void TextSerialUpdate()
        {
            // Walks every entry of the history, not just current states. Each TEXT, PTEXT,
            // BARCODE_1D and BARCODE_2D_SQRC entry whose SerialNumber setting is ON is handed to
            // SerialNumber.SerialUpdate and written back. Older entries of an object are visited
            // too, so whatever SerialUpdate changes also applies to the states an undo would
            // return to.
            int i;
            StructData.StorageObjectItem obj_item;
            StructData.StorageObjectItem temp_item = new StructData.StorageObjectItem();

            for (i = 0; i < GlobalData.ObjectAllList.Count; i++)
            {
                obj_item = (StructData.StorageObjectItem)GlobalData.ObjectAllList[i];
                StructData.SOP_OBJECT_HEADER header = (StructData.SOP_OBJECT_HEADER)obj_item.header_data;
                temp_item.name = obj_item.name;
                temp_item.type = obj_item.type;
                temp_item.header_data = obj_item.header_data;
                // The payload is cast only to read its SerialNumber switch, and the cast type
                // matches item.type because ItemEdt stores the struct that belongs to each type.
                // NONE tombstones, whose payload is null, match no branch.
                if (obj_item.type == (uint)StructData.SOP_COMPONENT_TYPE.TEXT)
                {
                    StructData.SOP_OBJECT_TEXT data = (StructData.SOP_OBJECT_TEXT)obj_item.variable_data;
                    if (data.SerialNumber == (uint)StructData.SopHeader.SerialNumberEnableType.ON)
                    {
                        SerialNumber.SerialUpdate(ref obj_item);
                        // The updated item is written back into the list so the change persists:
                        // StorageObjectItem is a value type, so obj_item is only a copy.
                        GlobalData.ObjectAllList[i] = obj_item;
                    }
                }
                else if (obj_item.type == (uint)StructData.SOP_COMPONENT_TYPE.PTEXT)
                {
                    StructData.SOP_OBJECT_TEXT_PRINTER data = (StructData.SOP_OBJECT_TEXT_PRINTER)obj_item.variable_data;
                    if (data.SerialNumber == (uint)StructData.SopHeader.SerialNumberEnableType.ON)
                    {
                        SerialNumber.SerialUpdate(ref obj_item);
                        GlobalData.ObjectAllList[i] = obj_item;
                    }
                }
                else if (obj_item.type == (uint)StructData.SOP_COMPONENT_TYPE.BARCODE_1D)
                {
                    StructData.SOP_OBJECT_BARCODE_1D data = (StructData.SOP_OBJECT_BARCODE_1D)obj_item.variable_data;
                    if (data.SerialNumber == (uint)StructData.SopHeader.SerialNumberEnableType.ON)
                    {
                        SerialNumber.SerialUpdate(ref obj_item);
                        GlobalData.ObjectAllList[i] = obj_item;
                    }
                }
                else if (obj_item.type == (uint)StructData.SOP_COMPONENT_TYPE.BARCODE_2D_SQRC)
                {
                    StructData.SOP_OBJECT_BARCODE_2D_SQRC data = (StructData.SOP_OBJECT_BARCODE_2D_SQRC)obj_item.variable_data;
                    if (data.SerialNumber == (uint)StructData.SopHeader.SerialNumberEnableType.ON)
                    {
                        SerialNumber.SerialUpdate(ref obj_item);
                        GlobalData.ObjectAllList[i] = obj_item;
                    }
                }
            }
        }

        //---------------------
        // マクロの削除
        //---------------------
        public static void DocMacroDelete()
        {
            // Appends a delete tombstone for the name of each MACRO-typed entry in the history,
            // scanning from the end. A macro with several entries gets one ItemDel per entry,
            // since ItemDel appends even for an already deleted name. The appended tombstones land
            // past the starting index, so the loop never reaches them. In multi mode they all
            // carry the current group number.
            int i;
            StructData.StorageObjectItem obj_item;
            String name;
            for (i = GlobalData.ObjectAllList.Count - 1; i > -1; i--)
            {

                obj_item = (StructData.StorageObjectItem)GlobalData.ObjectAllList[i];
                StructData.SOP_OBJECT_HEADER header = (StructData.SOP_OBJECT_HEADER)obj_item.header_data;
                name = header.ObjectName;
                if (obj_item.type == (uint)StructData.SOP_COMPONENT_TYPE.MACRO)
                {
                    ItemDel(name);
                }
            }
        }

        //---------------------
        // シリアル初期化
        //---------------------
        public static void TextSerialInit()
        {
            // Same walk and selection as TextSerialUpdate, covering TEXT, PTEXT and both barcode
            // types with SerialNumber ON, but each entry is passed to SerialNumber.SerialInit. The
            // two methods therefore always act on the same set of entries.
            int i;
            StructData.StorageObjectItem obj_item;

            for (i = 0; i < GlobalData.ObjectAllList.Count; i++)
            {
                obj_item = (StructData.StorageObjectItem)GlobalData.ObjectAllList[i];
                if (obj_item.type == (uint)StructData.SOP_COMPONENT_TYPE.TEXT)
                {
                    StructData.SOP_OBJECT_TEXT data = (StructData.SOP_OBJECT_TEXT)obj_item.variable_data;
                    if (data.SerialNumber == (uint)StructData.SopHeader.SerialNumberEnableType.ON)
                    {
                        SerialNumber.SerialInit(ref obj_item);
                        GlobalData.ObjectAllList[i] = obj_item;
                    }
                }
                else if (obj_item.type == (uint)StructData.SOP_COMPONENT_TYPE.PTEXT)
                {
                    StructData.SOP_OBJECT_TEXT_PRINTER data = (StructData.SOP_OBJECT_TEXT_PRINTER)obj_item.variable_data;
                    if (data.SerialNumber == (uint)StructData.SopHeader.SerialNumberEnableType.ON)
                    {
                        SerialNumber.SerialInit(ref obj_item);
                        GlobalData.ObjectAllList[i] = obj_item;
                    }
                }
                else if (obj_item.type == (uint)StructData.SOP_COMPONENT_TYPE.BARCODE_1D)
                {
                    StructData.SOP_OBJECT_BARCODE_1D data = (StructData.SOP_OBJECT_BARCODE_1D)obj_item.variable_data;
                    if (data.SerialNumber == (uint)StructData.SopHeader.SerialNumberEnableType.ON)
                    {
                        SerialNumber.SerialInit(ref obj_item);
                        GlobalData.ObjectAllList[i] = obj_item;
                    }
                }
                else if (obj_item.type == (uint)StructData.SOP_COMPONENT_TYPE.BARCODE_2D_SQRC)
                {
                    StructData.SOP_OBJECT_BARCODE_2D_SQRC data = (StructData.SOP_OBJECT_BARCODE_2D_SQRC)obj_item.variable_data;
                    if (data.SerialNumber == (uint)StructData.SopHeader.SerialNumberEnableType.ON)
                    {
                        SerialNumber.SerialInit(ref obj_item);
                        GlobalData.ObjectAllList[i] = obj_item;
                    }
                }
            }
        }

        //---------------------
        // プリンタオブジェクトサイズチェック
        //---------------------
        public static void PrinterTypeChangeUpdate()
        {
            // Caps the width and height zoom of every PTEXT entry in the history at
            // MAX_PRINTER_FONT_ZOOM_2_0 and scales the stored box in the same proportion. Entries
            // already within the cap are written back with unchanged values. Other types are not
            // touched.
            int i;
            uint ratio;
            StructData.StorageObjectItem obj_item;
            StructData.SOP_OBJECT_HEADER obj_header = new StructData.SOP_OBJECT_HEADER();
            StructData.SOP_OBJECT_TEXT_PRINTER obj_text_printer = new StructData.SOP_OBJECT_TEXT_PRINTER();

            for (i = 0; i < GlobalData.ObjectAllList.Count; i++)
            {
                obj_item = (StructData.StorageObjectItem)GlobalData.ObjectAllList[i];
                if (obj_item.type == (uint)StructData.SOP_COMPONENT_TYPE.PTEXT)
                {
                    obj_header = (StructData.SOP_OBJECT_HEADER)obj_item.header_data;
                    obj_text_printer = (StructData.SOP_OBJECT_TEXT_PRINTER)obj_item.variable_data;

                    if (obj_text_printer.WidthZoom > (int)StructData.StorageObjectItem.Printer_Font_Type.MAX_PRINTER_FONT_ZOOM_2_0)
                    {
                        ratio = obj_text_printer.WidthZoom;
                        obj_text_printer.WidthZoom = (uint)StructData.StorageObjectItem.Printer_Font_Type.MAX_PRINTER_FONT_ZOOM_2_0;
                        // The size is divided by the old zoom before it is multiplied by the cap,
                        // so integer division truncates first. With a cap C, a width of 100 at
                        // zoom 3 becomes (100 / 3) * C, that is 33 * C. The zoom here is above the
                        // cap and therefore never zero.
                        obj_header.ObjectWidth = (uint)((obj_header.ObjectWidth / ratio) * (int)StructData.StorageObjectItem.Printer_Font_Type.MAX_PRINTER_FONT_ZOOM_2_0);
                    }
                    if (obj_text_printer.HeightZoom > (int)StructData.StorageObjectItem.Printer_Font_Type.MAX_PRINTER_FONT_ZOOM_2_0)
                    {
                        ratio = obj_text_printer.HeightZoom;
                        obj_text_printer.HeightZoom = (uint)StructData.StorageObjectItem.Printer_Font_Type.MAX_PRINTER_FONT_ZOOM_2_0;
                        obj_header.ObjectHeight = (uint)((obj_header.ObjectHeight / ratio) * (int)StructData.StorageObjectItem.Printer_Font_Type.MAX_PRINTER_FONT_ZOOM_2_0);
                    }
                    obj_item.header_data = obj_header;
                    obj_item.variable_data = obj_text_printer;
                    // Header and payload are both put back into the item and the item into the
                    // list. Changing the local copies alone would leave the list unchanged.
                    GlobalData.ObjectAllList[i] = obj_item;
                }
            }
        }

        //---------------------
        // 座標チェック
        //---------------------
        public static bool LocateCheck(int x, int y)
        {
            // Both bounds are inclusive, so 0 and PageWidth itself pass. This accepts one more
            // column than MoveCheckOther, whose last accepted pixel is PageWidth - 1.
            if ((x > GlobalData.HeaderInfo.PageWidth) || (y > GlobalData.HeaderInfo.PageHeight))
            {
                return false;
            }

            if ((x < 0) || (y < 0))
            {
                return false;
            }
            return true;
        }

        //---------------------
        // サイズチェック
        //---------------------
        public static bool SizeCheck(int width, int height)
        {
            // Width and height must each lie from 2 up to the page size. A size of 0 or 1 in
            // either direction is rejected. For example, on a page 864 wide, widths 2 and 864 pass
            // while 1 and 865 fail.
            if ((width > GlobalData.HeaderInfo.PageWidth) || (width < 2))
            {
                return false;
            }

            if ((height > GlobalData.HeaderInfo.PageHeight) || (height < 2))
            {
                return false;
            }

            return true;
        }

        //---------------------
        // ラインサイズチェック
        //---------------------
        public static bool LineSizeCheck(int width, int height)
        {

            // A line needs extent in only one direction. It passes when the width or the height is
            // at least 2, so a horizontal line with height 0 is accepted, while a box would fail
            // SizeCheck with the same numbers.
            if ((width > GlobalData.HeaderInfo.PageWidth) || (height > GlobalData.HeaderInfo.PageHeight))
            {
                return false;
            }

            if ((width < 2) && (height < 2))
            {
                return false;
            }

            return true;
        }

        //---------------------
        // 年月日時分秒の取得
        //---------------------
        public static String DateString(int EditType, int offset, int offset_type)
        {
            // Formats the current date, optionally shifted, in the layout chosen by EditType.
            // Offsets outside the open ranges 0–31 days, 0–12 months and 0–99 years are ignored
            // and today is used, so zero or negative offsets never shift. An EditType that matches
            // no branch returns "".
            DateTime nowdate = DateTime.Now;
            DateTime newdate = nowdate;
            String date = "";

            if (offset_type == (int)StructData.SopHeader.DateOffsetType.Day)
            {
                if (offset < 31 && offset > 0)
                {
                    newdate = nowdate.AddDays(offset);
                }
            }
            else if (offset_type == (int)StructData.SopHeader.DateOffsetType.Month)
            {
                if (offset < 12 && offset > 0)
                {
                    // AddMonths keeps the day of the month where it exists and otherwise clamps to
                    // the month's last day, so the 31st plus one month can land on the 28th, 29th
                    // or 30th.
                    newdate = nowdate.AddMonths(offset);
                }
            }
            else if (offset_type == (int)StructData.SopHeader.DateOffsetType.Year)
            {
                if (offset < 99 && offset > 0)
                {
                    newdate = nowdate.AddYears(offset);
                }
            }


            if (EditType == (int)StructData.SopHeader.DateType.yyyy_MM_dd)
            {
                // Formats without an explicit culture use the thread's current culture, and "/" in
                // a custom format is that culture's date separator. Under a culture with another
                // separator, yyyy/MM/dd prints with that separator instead of a slash.
                date = newdate.ToString("yyyy/MM/dd");
            }
            else if (EditType == (int)StructData.SopHeader.DateType.yy_MM_dd)
            {
                date = newdate.ToString("yy/MM/dd");
            }
            else if (EditType == (int)StructData.SopHeader.DateType.yyyy_MM_dd_2)
            {
                date = newdate.ToString("yyyy-MM-dd");
            }
            else if (EditType == (int)StructData.SopHeader.DateType.yy_MM_dd_2)
            {
                date = newdate.ToString("yy-MM-dd");
            }
            else if (EditType == (int)StructData.SopHeader.DateType.yyyy_MM_dd_3)
            {
                date = newdate.ToString("yyyy,MM,dd");
            }
            else if (EditType == (int)StructData.SopHeader.DateType.yy_MM_dd_3)
            {
                date = newdate.ToString("yy,MM,dd");
            }
            else if (EditType == (int)StructData.SopHeader.DateType.yyyy_MM_dd_4)
            {
                date = newdate.ToString("yyyy.MM.dd");
            }
            else if (EditType == (int)StructData.SopHeader.DateType.yy_MM_dd_4)
            {
                date = newdate.ToString("yy.MM.dd");
            }
            else if (EditType == (int)StructData.SopHeader.DateType.yyyy_MM_ddjp)
            {
                // The Japanese-text formats return "" unless the UI language is exactly ja-JP.
                if (GlobalData.SelectLang == "ja-JP")
                {
                    date = newdate.ToString("yyyy年MM月dd日");
                }
            }
            else if (EditType == (int)StructData.SopHeader.DateType.yy_MM_ddjp)
            {
                if (GlobalData.SelectLang == "ja-JP")
                {
                    date = newdate.ToString("yy年MM月dd日");
                }
            }
            else if (EditType == (int)StructData.SopHeader.DateType.yyyy_MM_ddjp2)
            {
                if (GlobalData.SelectLang == "ja-JP")
                {
                    // dddd is the full weekday name in the thread's current culture, so the
                    // weekday appears in Japanese only when the thread culture is Japanese. The
                    // SelectLang test does not change the culture.
                    date = newdate.ToString("yyyy年MM月dd日 dddd");
                }
            }
            else if (EditType == (int)StructData.SopHeader.DateType.yy_MM_ddjp2)
            {
                if (GlobalData.SelectLang == "ja-JP")
                {
                    date = newdate.ToString("yy年MM月dd日 dddd");
                }
            }
            else if (EditType == (int)StructData.SopHeader.DateType.yyyy_MM_ddjp3)
            {
                if (GlobalData.SelectLang == "ja-JP")
                {
                    // "gg" prints the era name from JapaneseCalendar, and "yy" becomes the year
                    // within that era.
                    CultureInfo cul_info = new CultureInfo("ja-JP", true);
                    // A newly constructed CultureInfo is writable, which allows its Calendar to be
                    // replaced. The ja-JP culture accepts JapaneseCalendar, so yy then counts
                    // years within the current era rather than the Gregorian year.
                    cul_info.DateTimeFormat.Calendar = new JapaneseCalendar();
                    date = newdate.ToString("ggyy年MM月dd日", cul_info);
                }
            }
            else if (EditType == (int)StructData.SopHeader.DateType.yy_MM_ddjp3)       // 令和対応
            {
                if (GlobalData.SelectLang == "ja-JP")
                {
                    CultureInfo cul_info = new CultureInfo("ja-JP", true);
                    cul_info.DateTimeFormat.Calendar = new JapaneseCalendar();
                    // A literal "R" is prepended in front of the era year. The era name itself is
                    // not printed here.
                    date = "R" + newdate.ToString("yy年MM月dd日", cul_info);
                }
            }
            else if (EditType == (int)StructData.SopHeader.DateType.yy_MM_dd_5)           // 令和対応
            {
                // These formats use the Japanese era year without checking the UI language.
                CultureInfo cul_info = new CultureInfo("ja-JP", true);
                cul_info.DateTimeFormat.Calendar = new JapaneseCalendar();
                // Unlike the ja formats above, these four run whatever the UI language is.
                // Example: era year 3, month 3, day 5 gives R03/03/05.
                date = "R" + newdate.ToString("yy/MM/dd", cul_info);
            }
            else if (EditType == (int)StructData.SopHeader.DateType.yy_MM_dd_6)          // 令和対応
            {

                CultureInfo cul_info = new CultureInfo("ja-JP", true);
                cul_info.DateTimeFormat.Calendar = new JapaneseCalendar();
                date = "R" + newdate.ToString("yy-MM-dd", cul_info);
            }
            else if (EditType == (int)StructData.SopHeader.DateType.yy_MM_dd_7)          // 令和対応
            {
                CultureInfo cul_info = new CultureInfo("ja-JP", true);
                cul_info.DateTimeFormat.Calendar = new JapaneseCalendar();
                date = "R" + newdate.ToString("yy,MM,dd", cul_info);
            }
            else if (EditType == (int)StructData.SopHeader.DateType.yy_MM_dd_8)          // 令和対応
            {
                CultureInfo cul_info = new CultureInfo("ja-JP", true);
                cul_info.DateTimeFormat.Calendar = new JapaneseCalendar();
                date = "R" + newdate.ToString("yy.MM.dd", cul_info);
            }
            else if (EditType == (int)StructData.SopHeader.DateType.yyMMdd)
            {
                // The compact forms have no separators, so they do not depend on the culture's
                // date separator. For example, yyMMdd always gives six digits.
                date = newdate.ToString("yyMMdd");
            }
            else if (EditType == (int)StructData.SopHeader.DateType.yyyyMMdd)
            {
                date = newdate.ToString("yyyyMMdd");
            }
            else if (EditType == (int)StructData.SopHeader.DateType.ddd)
            {
                // ddd is the abbreviated weekday name in the thread's current culture, with no
                // language check.
                date = newdate.ToString("ddd");
            }
            else if (EditType == (int)StructData.SopHeader.DateType.yy)
            {
                date = newdate.ToString("yy");
            }
            else if (EditType == (int)StructData.SopHeader.DateType.yyyy)
            {
                date = newdate.ToString("yyyy");
            }
            else if (EditType == (int)StructData.SopHeader.DateType.MM)
            {
                date = newdate.ToString("MM");
            }
            else if (EditType == (int)StructData.SopHeader.DateType.dd)
            {
                date = newdate.ToString("dd");
            }

            return (date);
        }

        /// <summary>
        /// Formats the current time after adding offset_h hours and then offset_m minutes; negative
        /// offsets move backward. Formats without an explicit culture use the thread's current
        /// culture, so the AM/PM designator and separators follow it. Unknown EditType values, and
        /// the Japanese formats under any other language, return "".
        /// </summary>
        public static String TimeString(int EditType, int offset_h, int offset_m)
        {
            DateTime nowtime = DateTime.Now;
            DateTime newtime;
            String time = "";

            // Offsets are not range-checked, unlike DateString's. The minute offset can carry into
            // the hour: 10:50 with offset_m 15 prints 11:05, and offset_h 24 prints the same clock
            // time as offset_h 0.
            nowtime = nowtime.AddHours(offset_h);
            newtime = nowtime.AddMinutes(offset_m);

            if (EditType == (int)StructData.SopHeader.TimeType.hhMMtt)
            {
                // en-US is used so that "tt" gives AM/PM regardless of the system culture.
                CultureInfo cul_info = new CultureInfo("en-US", true);
                time = newtime.ToString("hh:mm tt", cul_info);
            }
            else if (EditType == (int)StructData.SopHeader.TimeType.hhMM)
            {
                // hh is the 12-hour clock without a designator, so 14:05 and 02:05 both print
                // 02:05.
                time = newtime.ToString("hh:mm");
            }
            else if (EditType == (int)StructData.SopHeader.TimeType.hhMMS)
            {
                // "s" is seconds without padding, so 5 seconds prints as ":5". Lowercase "hh" is
                // the 12-hour clock.
                time = newtime.ToString("hh:mm:s");
            }
            else if (EditType == (int)StructData.SopHeader.TimeType.hhMMSS)
            {
                time = newtime.ToString("hh:mm:ss");
            }
            else if (EditType == (int)StructData.SopHeader.TimeType.hhMMSStt)
            {
                CultureInfo cul_info = new CultureInfo("en-US", true);
                time = newtime.ToString("hh:mm:ss tt", cul_info);
            }
            else if (EditType == (int)StructData.SopHeader.TimeType.HHMMtt)
            {
                CultureInfo cul_info = new CultureInfo("en-US", true);
                // HH with tt prints a 24-hour time together with the designator, so 14:30 gives
                // 14:30 PM.
                time = newtime.ToString("HH:mm tt", cul_info);
            }
            else if (EditType == (int)StructData.SopHeader.TimeType.HHMM)
            {
                time = newtime.ToString("HH:mm");
            }
            else if (EditType == (int)StructData.SopHeader.TimeType.HHMMS)
            {
                time = newtime.ToString("HH:mm:s");
            }
            else if (EditType == (int)StructData.SopHeader.TimeType.HHMMSS)
            {
                time = newtime.ToString("HH:mm:ss");
            }
            else if (EditType == (int)StructData.SopHeader.TimeType.HHMMSStt)
            {
                CultureInfo cul_info = new CultureInfo("en-US", true);
                time = newtime.ToString("HH:mm:ss tt", cul_info);
            }
            else if (EditType == (int)StructData.SopHeader.TimeType.hhMMjp2)
            {
                if (GlobalData.SelectLang == "ja-JP")
                {
                    time = newtime.ToString("hh時mm分");
                }
            }
            else if (EditType == (int)StructData.SopHeader.TimeType.HHMMjp2)
            {
                if (GlobalData.SelectLang == "ja-JP")
                {
                    time = newtime.ToString("HH時mm分");
                }
            }
            else if (EditType == (int)StructData.SopHeader.TimeType.hhMMSSjp)
            {
                if (GlobalData.SelectLang == "ja-JP")
                {
                    time = newtime.ToString("hh時mm分ss秒");
                }
            }
            else if (EditType == (int)StructData.SopHeader.TimeType.HHMMSSjp)
            {
                if (GlobalData.SelectLang == "ja-JP")
                {
                    time = newtime.ToString("HH時mm分ss秒");
                }
            }
            else if (EditType == (int)StructData.SopHeader.TimeType.hhMMtt2)
            {
                if (GlobalData.SelectLang == "ja-JP")
                {
                    // Here tt uses the thread's current culture instead of en-US, so the
                    // designator follows that culture.
                    time = newtime.ToString("tt hh時mm分");
                }
            }
            else if (EditType == (int)StructData.SopHeader.TimeType.HHMMtt2)
            {
                if (GlobalData.SelectLang == "ja-JP")
                {
                    time = newtime.ToString("tt HH時mm分");
                }
            }
            else if (EditType == (int)StructData.SopHeader.TimeType.tt2)
            {
                CultureInfo cul_info = new CultureInfo("en-US", true);
                // Only the designator is returned, AM or PM, taken from en-US.
                time = newtime.ToString("tt", cul_info);
            }
            else if (EditType == (int)StructData.SopHeader.TimeType.hhMM2)
            {
                if (GlobalData.SelectLang == "ja-JP")
                {
                    // The minutes are a literal "00", so the time prints on the hour. For example,
                    // 14:37 gives 02時00分.
                    time = newtime.ToString("hh時00分");
                }
            }
            else if (EditType == (int)StructData.SopHeader.TimeType.HHMM2)
            {
                if (GlobalData.SelectLang == "ja-JP")
                {
                    time = newtime.ToString("HH時00分");
                }
            }
            else if (EditType == (int)StructData.SopHeader.TimeType.hhMM3)
            {
                // Only the hour is real here. The minutes are a literal 00, with no language
                // check, unlike the Japanese-text variants above.
                time = newtime.ToString("hh:00");
            }
            else if (EditType == (int)StructData.SopHeader.TimeType.HHMM3)
            {
                time = newtime.ToString("HH:00");
            }

            return (time);
        }

        /// <summary>
        /// Formats the unshifted current time for the given clock format. Every format with hours
        /// uses the 12-hour "hh" without AM/PM, and unknown types give "".
        /// </summary>
        public static String RtcString(int EditType)
        {
            // Unlike TimeString no offset is applied, and unlike DateString no UI language check
            // is made for any format.
            DateTime nowtime = DateTime.Now;
            String str;

            if (EditType == (int)StructData.SopHeader.RtcType.yyyy_MM_dd_hh_mm_ss)
            {
                str = nowtime.ToString("yyyy/MM/dd hh:mm:ss");
            }
            else if (EditType == (int)StructData.SopHeader.RtcType.yyyy_MM_dd_hh_mm)
            {
                str = nowtime.ToString("yyyy/MM/dd hh:mm");
            }
            else if (EditType == (int)StructData.SopHeader.RtcType.yy_MM_dd_hh_mm_ss)
            {
                str = nowtime.ToString("yy/MM/dd hh:mm:ss");
            }
            else if (EditType == (int)StructData.SopHeader.RtcType.yy_MM_dd_hh_mm)
            {
                str = nowtime.ToString("yy/MM/dd hh:mm");
            }
            else if (EditType == (int)StructData.SopHeader.RtcType.MM_dd_hh_mm_ss)
            {
                str = nowtime.ToString("MM/dd hh:mm:ss");
            }
            else if (EditType == (int)StructData.SopHeader.RtcType.MM_dd_hh_mm)
            {
                str = nowtime.ToString("MM/dd hh:mm");
            }
            else if (EditType == (int)StructData.SopHeader.RtcType.hh_mm_ss)
            {
                str = nowtime.ToString("hh:mm:ss");
            }
            else if (EditType == (int)StructData.SopHeader.RtcType.hh_mm)
            {
                str = nowtime.ToString("hh:mm");
            }
            else if (EditType == (int)StructData.SopHeader.RtcType.yyyy_MM_dd)
            {
                str = nowtime.ToString("yyyy-MM-dd");
            }
            else
            {
                str = "";
            }
            return (str);
        }

        //---------------------
        // 矩形ヒットチェック
        //---------------------
        public static bool HitRect(Rectangle rect, Point test_point)
        {

            // The tolerance applies only on the right and bottom. A point may lie up to 5 pixels
            // past Right or Bottom, but not left of Left or above Top. Example: X 10 and Width 20
            // give Right 30, so X from 10 through 35 hits. The margin covers the zone in which
            // HitAttr reports the SIZE_E, SIZE_S and SIZE_SE handles.
            if (test_point.X < rect.Left)
            {
                return (false);
            }

            if (test_point.X > rect.Right + 5)
            {
                return (false);
            }

            if (test_point.Y < rect.Top)
            {
                return (false);
            }

            if (test_point.Y > rect.Bottom + 5)
            {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Strict segment-crossing test using cross-product signs. Each segment's endpoints must
        /// lie strictly on opposite sides of the other segment. Touching at an endpoint, or
        /// overlapping along the same line, returns false.
        /// </summary>
        public static bool HitLineLine(Point A_start, Point A_end, Point B_start, Point B_end)
        {
            double XAstart, YAstart, XAend, YAend;
            double XBstart, YBstart, XBend, YBend;
            XAstart = A_start.X; YAstart = A_start.Y;
            XAend = A_end.X; YAend = A_end.Y;
            XBstart = B_start.X; YBstart = B_start.Y;
            XBend = B_end.X; YBend = B_end.Y;

            // temp1 and temp2 are cross products that tell on which side of segment B the start
            // and end of A lie. Their product is negative only when the two ends lie on opposite
            // sides.
            double temp1 = (XBstart - XBend) * (YAstart - YBstart) + (YBstart - YBend) * (XBstart - XAstart);
            double temp2 = (XBstart - XBend) * (YAend - YBstart) + (YBstart - YBend) * (XBstart - XAend);
            // temp3 and temp4 apply the same side test to B's endpoints relative to segment A.
            // Both pairs must straddle for a crossing.
            double temp3 = (XAstart - XAend) * (YBstart - YAstart) + (YAstart - YAend) * (XAstart - XBstart);
            double temp4 = (XAstart - XAend) * (YBend - YAstart) + (YAstart - YAend) * (XAstart - XBend);
            // Working in double keeps the products exact for screen-sized coordinates and avoids
            // the overflow that int products could reach with large values.
            return (temp3 * temp4 < 0 && temp1 * temp2 < 0);
        }
        /// <summary>
        /// True if the segment crosses any edge of rect, or if either endpoint lies inside it.
        /// Edges are taken inclusively, from X to X+Width-1.
        /// </summary>
        public static bool HitRectLine(Rectangle rect, Point start, Point end)
        {
            Point top_start = new Point();
            Point top_end = new Point();
            Point right_start = new Point();
            Point right_end = new Point();
            Point buttom_start = new Point();
            Point buttom_end = new Point();
            Point left_start = new Point();
            Point left_end = new Point();

            // The edges run clockwise (top, right, bottom, left) from corner to corner, each
            // ending at the last pixel X + Width - 1 or Y + Height - 1, the same inclusive corners
            // HitRectRect uses.
            top_start.X = rect.X; top_start.Y = rect.Y;
            top_end.X = rect.X + rect.Width - 1; top_end.Y = rect.Y;
            if (HitLineLine(top_start, top_end, start, end))
            {
                return true;
            }

            right_start.X = rect.X + rect.Width - 1; right_start.Y = rect.Y;
            right_end.X = rect.X + rect.Width - 1; right_end.Y = rect.Y + rect.Height - 1;
            if (HitLineLine(right_start, right_end, start, end))
            {
                return true;
            }

            buttom_start.X = rect.X + rect.Width - 1; buttom_start.Y = rect.Y + rect.Height - 1;
            buttom_end.X = rect.X; buttom_end.Y = rect.Y + rect.Height - 1;
            if (HitLineLine(buttom_start, buttom_end, start, end))
            {
                return true;
            }

            left_start.X = rect.X; left_start.Y = rect.Y + rect.Height - 1;
            left_end.X = rect.X; left_end.Y = rect.Y;
            if (HitLineLine(left_start, left_end, start, end))
            {
                return true;
            }


            // Inclusive bounds: rect (0, 0, 10, 10) spans 0 through 9. A segment from (2, 2) to
            // (5, 5) crosses no edge, but its start lies inside, so the test below returns true.
            // Because HitLineLine is strict, a segment that only touches an edge with both ends
            // outside returns false.
            int xLeft = rect.X;
            int xRight = rect.X + rect.Width - 1;
            int yUp = rect.Y;
            int yDown = rect.Y + rect.Height - 1;

            // Needed for a segment that lies wholly inside the rectangle, because it crosses no
            // edge.
            if (start.X >= xLeft && start.X <= xRight && start.Y >= yUp && start.Y <= yDown)
            {
                return true;
            }


            if (end.X >= xLeft && end.X <= xRight && end.Y >= yUp && end.Y <= yDown)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Tests the four edges of rectB against rectA. True if any edge crosses rectA or has a
        /// corner inside it. When rectA lies wholly inside rectB, none of these hold and the result
        /// is false.
        /// </summary>
        public static bool HitRectRect(Rectangle rectA, Rectangle rectB)
        {
            Point B_top_left = new Point(), B_top_right = new Point(), B_buttom_left = new Point(), B_buttom_right = new Point();

            // B's corners use the last pixel, X + Width - 1, so they match the edges HitRectLine
            // builds for rectA.
            B_top_left.X = rectB.X; B_top_left.Y = rectB.Y;
            B_top_right.X = rectB.X + rectB.Width - 1; B_top_right.Y = rectB.Y;

            B_buttom_left.X = rectB.X; B_buttom_left.Y = rectB.Y + rectB.Height - 1;
            B_buttom_right.X = rectB.X + rectB.Width - 1; B_buttom_right.Y = rectB.Y + rectB.Height - 1;

            // Example: A (0, 0, 10, 10) and B (5, 5, 10, 10). B's top side runs from (5, 5) to
            // (14, 5) and starts inside A, so the first test already returns true.
            if (HitRectLine(rectA, B_top_left, B_top_right))
            {
                return true;
            }

            if (HitRectLine(rectA, B_top_right, B_buttom_right))
            {
                return true;
            }

            if (HitRectLine(rectA, B_buttom_right, B_buttom_left))
            {
                return true;
            }

            if (HitRectLine(rectA, B_buttom_left, B_top_left))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// True only if the point lies strictly on the positive side of all four edges, taken in
        /// array order. A point on an edge returns false. Points listed in the opposite winding
        /// also return false for every point inside. The array must hold at least 4 points.
        /// </summary>
        public static bool HitModRect(Point[] rect, Point point)
        {
            int result = 0;
            for (int i = 0; i < 4; i++)
            {
                // The expression is the z-component of the cross product (next corner - corner) ×
                // (point - corner). With corners (0, 0), (10, 0), (10, 10), (0, 10) and point (5,
                // 5), all four edges give 50, which is positive, so the point hits. On screen,
                // with y pointing down, this corner order runs clockwise.
                if ((rect[(i + 1) % 4].X - rect[i].X) * (point.Y - rect[i].Y) - (rect[(i + 1) % 4].Y - rect[i].Y) * (point.X - rect[i].X) > 0)
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                    break;
                }
            }

            if (result == 1)
            {
                return (true);
            }

            return (false);
        }

        //---------------------
        // 直線ヒットチェック
        //---------------------
        private static double SqDistPointSegment(double ax, double ay, double bx, double by, double cx, double cy)
        {
            // Returns the squared distance from point C to segment AB. r_numerator is the dot
            // product (C - A)·(B - A), and r_denomenator is AB's squared length. Comparing them
            // tells whether C projects before A, past B, or between the two.
            double r_numerator = (cx - ax) * (bx - ax) + (cy - ay) * (by - ay);
            double r_denomenator = (bx - ax) * (bx - ax) + (by - ay) * (by - ay);

            // When A and B coincide, both values are 0 and this branch returns the squared
            // distance to A, so the division below is never reached with a zero denominator.
            if (r_numerator <= 0)
            {
                return ((cx - ax) * (cx - ax) + (cy - ay) * (cy - ay));
            }
            else if (r_numerator >= r_denomenator)
            {
                return ((cx - bx) * (cx - bx) + (cy - by) * (cy - by));
            }
            else
            {
                // Between the ends, the squared projection length is subtracted from |AC|², by
                // Pythagoras. Example: A (0, 0), B (10, 0), C (4, 3) give a numerator of 40 and a
                // denominator of 100, so 25 - 1600 / 100 = 9, a distance of 3.
                return ((cx - ax) * (cx - ax) + (cy - ay) * (cy - ay) - r_numerator * r_numerator / r_denomenator);
            }

        }

        /// <summary>
        /// Compares squared distances, so width acts as a radius and the test needs no square root.
        /// For example, width 5 accepts points closer than 5 pixels.
        /// </summary>
        public static bool HitLine(Point start_point, Point end_point, Point test_point, int width)
        {
            double dist;

            dist = SqDistPointSegment(start_point.X, start_point.Y, end_point.X, end_point.Y, test_point.X, test_point.Y);
            // Points beyond either end are measured to the nearer endpoint, so the hit zone has
            // rounded ends instead of stretching along the line's extension.
            if (dist < width * width)
            {
                return (true);
            }

            return (false);
        }

        /// <summary>
        /// Rotates both endpoints about their integer midpoint by a quarter-turn index: 0 = 0°, 1 =
        /// 90°, 2 = 180°, 3 = 270°. Any other index returns false and leaves the points unchanged.
        /// </summary>
        public static bool LineRotate(ref Point start, ref Point end, int angle)
        {
            int rot_angle;
            int center_x, center_y;
            int wk_x, wk_y;
            int wk_ex, wk_ey;

            double new_x, new_y;
            double new_ex, new_ey;
            int new_x2, new_y2;
            int new_ex2, new_ey2;


            if (angle == 0) //  0度→　0度
            {
                rot_angle = 0;
            }
            else if (angle == 1) //  0度→ 90度
            {
                rot_angle = 90;
            }
            else if (angle == 2)    //  0度→180度
            {
                rot_angle = 180;
            }
            else if (angle == 3)    //  0度→270度
            {
                rot_angle = 270;
            }
            else
            {
                return (false);
            }

            // Integer division, so an odd sum rounds toward zero. For example, start.X 3 and end.X
            // 8 give center 5.
            center_x = (start.X + end.X) / 2;
            center_y = (start.Y + end.Y) / 2;

            // Endpoints are taken relative to the centre so that the rotation formulas turn them
            // about the centre rather than about the page origin.
            wk_x = (start.X) - center_x;
            wk_y = (start.Y) - center_y;
            wk_ex = end.X - center_x;
            wk_ey = end.Y - center_y;
            // Standard rotation: x' = x cos θ - y sin θ and y' = x sin θ + y cos θ. With y
            // pointing down on screen, a positive angle turns clockwise. Example: start (0, 10)
            // and end (10, 10) give centre (5, 10). At 90° they become (5, 5) and (5, 15), a
            // vertical line of the same length.
            new_x = (wk_x) * Math.Cos(rot_angle * (Math.PI / 180.0)) - wk_y * Math.Sin(rot_angle * (Math.PI / 180.0));
            new_y = (wk_x) * Math.Sin(rot_angle * (Math.PI / 180.0)) + wk_y * Math.Cos(rot_angle * (Math.PI / 180.0));
            new_ex = wk_ex * Math.Cos(rot_angle * (Math.PI / 180.0)) - wk_ey * Math.Sin(rot_angle * (Math.PI / 180.0));
            new_ey = wk_ex * Math.Sin(rot_angle * (Math.PI / 180.0)) + wk_ey * Math.Cos(rot_angle * (Math.PI / 180.0));


            // Each result is pushed 0.0001 away from zero before truncation. Otherwise a value
            // like -0.9999999 from sin/cos rounding would truncate to 0 instead of -1.
            if (new_x < 0)
            {
                new_x -= 0.0001;
            }
            else
            {
                new_x += 0.0001;
            }

            if (new_y < 0)
            {
                new_y -= 0.0001;
            }
            else
            {
                new_y += 0.0001;
            }

            if (new_ex < 0)
            {
                new_ex -= 0.0001;
            }
            else
            {
                new_ex += 0.0001;
            }

            if (new_ey < 0)
            {
                new_ey -= 0.0001;
            }
            else
            {
                new_ey += 0.0001;
            }

            new_x2 = (int)(new_x);
            new_y2 = (int)(new_y);
            new_ex2 = (int)(new_ex);
            new_ey2 = (int)(new_ey);

            new_x2 += center_x;
            new_y2 += center_y;
            new_ex2 += center_x;
            new_ey2 += center_y;


            // Results are written through the ref parameters only after all four are computed. The
            // end's new position depends on the centre, which was derived from the original start.
            start.X = new_x2;
            start.Y = new_y2;
            end.X = new_ex2;
            end.Y = new_ey2;
            return (true);
        }

        /// <summary>
        /// Rotates rect about its centre by a quarter-turn index in 0–3 and returns the bounding
        /// box. Width and height swap for 90° and 270°. Any other index returns false and leaves
        /// rect unchanged.
        /// </summary>
        public static bool RectRotate(ref Rectangle rect, int angle)
        {
            int rot_angle;
            int center_x, center_y;
            int wk_x, wk_y;
            int wk_ex, wk_ey;
            double new_x, new_y;
            double new_ex, new_ey;
            int new_x2, new_y2;
            int new_ex2, new_ey2;
            int x_left, y_top;
            int width = rect.Width;
            int height = rect.Height;


            if (angle == 0) //  0度→　0度
            {
                rot_angle = 0;
            }
            else if (angle == 1) //  0度→ 90度
            {
                rot_angle = 90;
            }
            else if (angle == 2)    //  0度→180度
            {
                rot_angle = 180;
            }
            else if (angle == 3)    //  0度→270度
            {
                rot_angle = 270;
            }
            else
            {
                return (false);
            }

            // The centre uses integer halves of the size: X 10 with Width 21 gives centre_x 20.
            center_x = rect.X + rect.Width / 2;
            center_y = rect.Y + rect.Height / 2;

            // Half-sizes use integer division, so odd sizes lose a pixel when the corners are
            // placed. For example, a width of 5 uses -2..2.
            wk_x = -(rect.Width / 2);
            wk_y = -(rect.Height / 2);
            wk_ex = rect.Width / 2;
            wk_ey = rect.Height / 2;
            new_x = (wk_x) * Math.Cos(rot_angle * (Math.PI / 180.0)) - wk_y * Math.Sin(rot_angle * (Math.PI / 180.0));
            new_y = (wk_x) * Math.Sin(rot_angle * (Math.PI / 180.0)) + wk_y * Math.Cos(rot_angle * (Math.PI / 180.0));
            new_ex = wk_ex * Math.Cos(rot_angle * (Math.PI / 180.0)) - wk_ey * Math.Sin(rot_angle * (Math.PI / 180.0));
            new_ey = wk_ex * Math.Sin(rot_angle * (Math.PI / 180.0)) + wk_ey * Math.Cos(rot_angle * (Math.PI / 180.0));

            if (new_x < 0)
            {
                new_x -= 0.0001;
            }
            else
            {
                new_x += 0.0001;
            }

            if (new_y < 0)
            {
                new_y -= 0.0001;
            }
            else
            {
                new_y += 0.0001;
            }

            if (new_ex < 0)
            {
                new_ex -= 0.0001;
            }
            else
            {
                new_ex += 0.0001;
            }

            if (new_ey < 0)
            {
                new_ey -= 0.0001;
            }
            else
            {
                new_ey += 0.0001;
            }

            new_x2 = (int)(new_x);
            new_y2 = (int)(new_y);
            new_ex2 = (int)(new_ex);
            new_ey2 = (int)(new_ey);

            new_x2 += center_x;
            new_y2 += center_y;
            new_ex2 += center_x;
            new_ey2 += center_y;

            // Only the top-left corner is taken from the rotated points. The size is set below
            // from the original width and height, swapped for odd quarter turns, rather than from
            // the rotated corners, so odd sizes keep their full extent.
            if (new_x2 < new_ex2)
            {
                x_left = new_x2;
            }
            else
            {
                x_left = new_ex2;
            }

            if (new_y2 < new_ey2)
            {
                y_top = new_y2;
            }
            else
            {
                y_top = new_ey2;
            }



            // Example: rect (10, 20, 40, 20) with angle 1 has centre (30, 30). Its corners (-20,
            // -10) and (20, 10) rotate to (10, -20) and (-10, 20), which give (40, 10) and (20,
            // 50) on the page. The result is (20, 10, 20, 40), which keeps the centre (30, 30).
            rect.X = x_left;
            rect.Y = y_top;
            if (angle == 0 || angle == 2)
            {
                rect.Width = width;
                rect.Height = height;
            }
            else
            {
                rect.Width = height;
                rect.Height = width;
            }
            return (true);
        }

        //---------------------
        // ヒットオブジェクト取得
        //---------------------
        public static String HitTest(int x, int y)
        {
            // Returns the name of the last entry in ObjectViewList that contains (x, y), scanning
            // from the end, or "" when nothing is hit. Names in MouseMaskList are skipped. Lines
            // count as hit within DEFAULT_LINEHIT_WIDTH of the segment, and everything else within
            // HitRect's box and its right and bottom margin. The stored header box is used
            // whatever the object's angle.
            int i;
            bool hit = false;
            StructData.SOP_OBJECT_HEADER header = new StructData.SOP_OBJECT_HEADER();
            Rectangle rect = new Rectangle();
            Point start_point = new Point(), end_point = new Point(), test_point = new Point();
            String name = "";

            test_point.X = x;
            test_point.Y = y;
            for (i = GlobalData.ObjectViewList.Count - 1; i > -1; i--)
            {
                header = (StructData.SOP_OBJECT_HEADER)((StructData.StorageObjectItem)GlobalData.ObjectViewList[i]).header_data;

                // A masked name leaves hit false. Any earlier true would already have ended the
                // loop, so a masked object is simply passed over.
                if (CheckMouseMaskTable(header.ObjectName) == -1)
                {
                    if (header.ObjectType == (uint)StructData.SOP_COMPONENT_TYPE.LINE)
                    {
                        start_point.X = (int)header.ObjectStartX;
                        start_point.Y = (int)header.ObjectStartY;
                        end_point.X = (int)header.ObjectEndX;
                        end_point.Y = (int)header.ObjectEndY;
                        hit = HitLine(start_point, end_point, test_point, DefineData.DEFAULT_LINEHIT_WIDTH);
                    }
                    else
                    {
                        rect.X = (int)header.ObjectStartX;
                        rect.Y = (int)header.ObjectStartY;
                        rect.Width = (int)header.ObjectWidth;
                        rect.Height = (int)header.ObjectHeight;

                        hit = HitRect(rect, test_point);
                    }
                }

                if (hit)
                {
                    name = header.ObjectName;
                    break;
                }
            }
            return (name);
        }


        //---------------------
        // オブジェクト属性取得
        //---------------------
        public static int HitAttr(int x, int y, String obj_name)
        {
            // Classifies a press at (x, y) on obj_name. Near a line's start or end it gives
            // LINE_BEGIN or LINE_END. For a box it gives SIZE_SE near the bottom-right corner,
            // SIZE_S near the bottom edge, SIZE_E near the right edge, and MOVE otherwise. An
            // unknown or deleted name gives HIT_TYPE_NONE. The point is not checked to lie on the
            // object, so a distant point gives MOVE.
            StructData.SOP_OBJECT_HEADER header = new StructData.SOP_OBJECT_HEADER();
            Rectangle rect = new Rectangle();
            Point start_point = new Point();
            Point end_point = new Point();
            int ret_attr = DefineData.HIT_TYPE_NONE;
            bool is_line = false;

            int pos = ObjectNameCheck(obj_name);
            if (pos != -1)
            {
                header = (StructData.SOP_OBJECT_HEADER)((StructData.StorageObjectItem)GlobalData.ObjectAllList[pos]).header_data;
                if (header.ObjectType == (uint)StructData.SOP_COMPONENT_TYPE.LINE)
                {
                    start_point.X = (int)header.ObjectStartX;
                    start_point.Y = (int)header.ObjectStartY;
                    end_point.X = (int)header.ObjectEndX;
                    end_point.Y = (int)header.ObjectEndY;
                    is_line = true;
                }
                else if (header.ObjectType == (uint)StructData.SOP_COMPONENT_TYPE.NONE)
                {
                    return (ret_attr);
                }
                else
                {
                    rect.X = (int)header.ObjectStartX;
                    rect.Y = (int)header.ObjectStartY;
                    rect.Width = (int)header.ObjectWidth;
                    rect.Height = (int)header.ObjectHeight;
                }

                if (is_line)
                {
                    // Each line end uses a square 5 pixels each way, and the start is tested
                    // first. On a line shorter than that in both directions, a press near both
                    // ends reports LINE_BEGIN.
                    if ((Math.Abs(start_point.X - x) <= 5) && (Math.Abs(start_point.Y - y) <= 5))
                    {
                        ret_attr = (int)StructData.ProcessingInfo.MOUSE_ATTR.LINE_BEGIN;
                    }
                    else if ((Math.Abs(end_point.X - x) <= 5) && (Math.Abs(end_point.Y - y) <= 5))
                    {
                        ret_attr = (int)StructData.ProcessingInfo.MOUSE_ATTR.LINE_END;
                    }
                    else
                    {
                        ret_attr = (int)StructData.ProcessingInfo.MOUSE_ATTR.MOVE;
                    }
                }
                else if ((Math.Abs(rect.Right - x) <= 5) && (Math.Abs(rect.Bottom - y) <= 5))
                {
                    // The corner is tested before the edges, because a point near the corner also
                    // passes both edge tests. Example: rect (10, 10, 100, 50) has Right 110 and
                    // Bottom 60. The point (112, 58) is within 5 of both, so the result is
                    // SIZE_SE.
                    ret_attr = (int)StructData.ProcessingInfo.MOUSE_ATTR.SIZE_SE;
                }
                else if ((Math.Abs(rect.Bottom - y) <= 5) && (x >= rect.Left) && (x <= rect.Right))
                {
                    // The edge tests also require the point inside the box's span along the other
                    // axis, so a point well right of the box near its bottom line is not treated
                    // as a bottom handle.
                    ret_attr = (int)StructData.ProcessingInfo.MOUSE_ATTR.SIZE_S;
                }
                else if ((Math.Abs(rect.Right - x) <= 5) && (y >= rect.Top) && (y <= rect.Bottom))
                {
                    ret_attr = (int)StructData.ProcessingInfo.MOUSE_ATTR.SIZE_E;
                }
                else
                {
                    ret_attr = (int)StructData.ProcessingInfo.MOUSE_ATTR.MOVE;
                }
            }

            return (ret_attr);
        }

        //---------------------
        // オブジェクト取得
        //---------------------
        public static bool get_item_name(int i, ref String name)
        {
            // Reads the name at history index i, returning false past the end. Tombstones and
            // older states are included, so one name can come back for several indices. Only the
            // upper bound is checked, so callers pass i from 0 upward.
            StructData.SOP_OBJECT_HEADER header = new StructData.SOP_OBJECT_HEADER();
            bool ret = false;

            if (i < GlobalData.ObjectAllList.Count)
            {
                header = (StructData.SOP_OBJECT_HEADER)((StructData.StorageObjectItem)GlobalData.ObjectAllList[i]).header_data;
                name = header.ObjectName;
                ret = true;
            }

            return (ret);
        }

        public static bool get_item_type(String obj_name, ref int type)
        {
            StructData.SOP_OBJECT_HEADER header = new StructData.SOP_OBJECT_HEADER();
            bool ret = false;
            // Gives the header ObjectType of the current entry through type. type is left
            // unchanged, and false returned, when the name is unknown or deleted.
            int index = ObjectNameCheck(obj_name);


            if (index != -1)
            {
                header = (StructData.SOP_OBJECT_HEADER)((StructData.StorageObjectItem)(GlobalData.ObjectAllList[index])).header_data;
                type = (int)header.ObjectType;
                ret = true;
            }
            return (ret);
        }
        /// <summary>
        /// Returns the whole history item (header and payload) for the object's current state.
        /// </summary>
        public static bool get_item_object(String obj_name, ref object data)
        {
            StructData.SOP_OBJECT_HEADER header = new StructData.SOP_OBJECT_HEADER();
            StructData.StorageObjectItem obj_item;
            bool ret = false;
            int index;


            // An unknown or deleted name leaves data unchanged and returns false, so callers test
            // the result before using data.
            index = ObjectNameCheck(obj_name);

            if (index != -1)
            {
                obj_item = (StructData.StorageObjectItem)(GlobalData.ObjectAllList[index]);
                data = obj_item;
                ret = true;
            }
            return (ret);
        }
        //---------------------
        // 矩形データ取得
        //---------------------
        public static int get_item_rect(String obj_name, ref Rectangle rect)
        {
            // Returns 1 for a line and fills rect with the inclusive bounding box of its
            // endpoints. Returns 0 for any other live object, filling rect from its header, with
            // PTEXT measured from its font bitmap. Returns -1 for an unknown or deleted name,
            // leaving rect untouched.
            StructData.SOP_OBJECT_HEADER header = new StructData.SOP_OBJECT_HEADER();
            StructData.StorageObjectItem obj_item;
            int ret = -1;
            int index;


            index = ObjectNameCheck(obj_name);

            if (index != -1)
            {
                obj_item = (StructData.StorageObjectItem)(GlobalData.ObjectAllList[index]);
                header = (StructData.SOP_OBJECT_HEADER)obj_item.header_data;

                if (header.ObjectType == (uint)StructData.SOP_COMPONENT_TYPE.LINE)
                {
                    Point start = new Point();
                    Point end = new Point();

                    start.X = (int)header.ObjectStartX;
                    start.Y = (int)header.ObjectStartY;
                    end.X = (int)header.ObjectEndX;
                    end.Y = (int)header.ObjectEndY;

                    if (start.X < end.X)
                    {
                        rect.X = start.X;
                    }
                    else
                    {
                        rect.X = end.X;
                    }

                    if (start.Y < end.Y)
                    {
                        rect.Y = start.Y;
                    }
                    else
                    {
                        rect.Y = end.Y;
                    }

                    // Both end pixels are counted: start (10, 40) and end (30, 20) give X 10, Y
                    // 20, Width 21 and Height 21.
                    rect.Width = Math.Abs(start.X - end.X) + 1;
                    rect.Height = Math.Abs(start.Y - end.Y) + 1;
                    ret = 1;
                }
                else if (header.ObjectType == (uint)StructData.SOP_COMPONENT_TYPE.PTEXT)
                {
                    // The stored header size is the fallback. It stays in rect if
                    // GetPrinterStringBitmapSize returns false.
                    StructData.SOP_OBJECT_TEXT_PRINTER data = (StructData.SOP_OBJECT_TEXT_PRINTER)obj_item.variable_data;


                    rect.X = (int)header.ObjectStartX;
                    rect.Y = (int)header.ObjectStartY;
                    rect.Width = (int)header.ObjectWidth;
                    rect.Height = (int)header.ObjectHeight;

                    if (header.ObjectType == (uint)StructData.SOP_COMPONENT_TYPE.PTEXT)
                    {

                        int inwidth = 0;
                        int inheight = 0;

                        bool font_bold = false;
                        bool font_italic = false;
                        bool font_underline = false;

                        // The size defaults to font A's real size, and only FONTSIZE_24 switches
                        // to font B's. MoveCheckPtext makes the same choice, so the box reported
                        // here and the box checked on a move agree.
                        int text_size = DefineData.EDIT_PRINTER_FONTA_REAL_SIZE;

                        if (data.FontBold == (int)StructData.StorageObjectItem.Printer_Text_Type.BOLD_ON)
                        {
                            font_bold = true;
                        }
                        if (data.FontItalic == (int)StructData.StorageObjectItem.Printer_Text_Type.ITALIC_ON)
                        {
                            font_italic = true;
                        }
                        if (data.FontUnderline == (int)StructData.StorageObjectItem.Printer_Text_Type.UNDERLINE_ON)
                        {
                            font_underline = true;
                        }
                        // プリンタ文字サイズを２種類にしない対応
                        if (data.TextSize == (int)StructData.StorageObjectItem.Printer_Text_Type.FONTSIZE_24)
                        {
                            text_size = DefineData.EDIT_PRINTER_FONTB_REAL_SIZE;
                        }
                        if (FontData.GetPrinterStringBitmapSize(text_size, (int)data.WidthZoom, (int)data.HeightZoom, data.Text, ref inwidth, ref inheight, font_bold, font_italic, font_underline))
                        {
                            int angle = (int)header.ObjectAngle;
                            // Angles 0 and 2 keep the width horizontal. Other angles swap the
                            // measured width and height.
                            if ((angle == (int)StructData.SopHeader.AngleType.AngleTypeZero) || (angle == (int)StructData.SopHeader.AngleType.AngleType180))
                            {
                                rect.Width = inwidth;
                                rect.Height = inheight;
                            }
                            else
                            {
                                rect.Height = inwidth;
                                rect.Width = inheight;
                            }
                        }
                        // ret is 0 whether or not the bitmap measurement succeeded. The caller
                        // cannot tell a measured box from the stored one.
                        ret = 0;
                    }
                }
                else if (header.ObjectType != (uint)StructData.SOP_COMPONENT_TYPE.NONE)
                {
                    rect.X = (int)header.ObjectStartX;
                    rect.Y = (int)header.ObjectStartY;
                    rect.Width = (int)header.ObjectWidth;
                    rect.Height = (int)header.ObjectHeight;
                    ret = 0;
                }
            }

            return ret;
        }

        //---------------------
        // 線データ取得
        //---------------------
        public static int get_item_line(String obj_name, ref Point st, ref Point ed)
        {
            // Returns 1 with the endpoints for a line. Any other type, or an unknown or deleted
            // name, gives -1 and leaves st and ed unchanged.
            StructData.SOP_OBJECT_HEADER header = new StructData.SOP_OBJECT_HEADER();
            int ret = -1;
            int index;


            index = ObjectNameCheck(obj_name);

            if (index != -1)
            {
                header = (StructData.SOP_OBJECT_HEADER)((StructData.StorageObjectItem)(GlobalData.ObjectAllList[index])).header_data;

                if (header.ObjectType == (uint)StructData.SOP_COMPONENT_TYPE.LINE)
                {
                    st.X = (int)header.ObjectStartX;
                    st.Y = (int)header.ObjectStartY;
                    ed.X = (int)header.ObjectEndX;
                    ed.Y = (int)header.ObjectEndY;
                    ret = 1;
                }
                else
                {
                    ret = -1;
                }
            }
            return ret;
        }

        //---------------------
        // マウス無効テーブルチェック
        //---------------------
        public static int CheckMouseMaskTable(String check)
        {
            // Returns the first index of check in MouseMaskList, or -1. HitTest skips any name
            // found here, so a masked object cannot be picked with the mouse. Comparison is
            // ordinal and case-sensitive string equality.
            int i;
            int pos = -1;

            for (i = 0; i < GlobalData.MouseMaskList.Count; i++)
            {
                String item = (String)GlobalData.MouseMaskList[i];
                if (check == item)
                {
                    pos = i;
                    break;
                }
            }
            return (pos);
        }

        //---------------------
        // マスクテーブルチェック
        //---------------------
        public static int CheckViewMaskTable(String check)
        {
            // Returns the first index of check in ViewMaskList, or -1, using the same exact string
            // comparison as the other two table checks.
            int i;
            int pos = -1;
            for (i = 0; i < GlobalData.ViewMaskList.Count; i++)
            {
                String item = (String)GlobalData.ViewMaskList[i];
                if (check == item)
                {
                    pos = i;
                    break;
                }
            }
            return (pos);
        }

        //---------------------
        // オブジェクト選択テーブルチェック
        //---------------------
        public static int CheckObjectSelectTable(String check)
        {
            // Returns the first index of check in ObjectSelectList, or -1. MoveMultiObject uses it
            // to pick the selected objects out of ObjectViewList.
            int i;
            int pos = -1;
            for (i = 0; i < GlobalData.ObjectSelectList.Count; i++)
            {
                String item = (String)GlobalData.ObjectSelectList[i];
                if (check == item)
                {
                    pos = i;
                    break;
                }
            }
            return (pos);
        }

        //---------------------
        // 複数オブジェクト移動
        //---------------------
        public static bool MoveMultiObject(int off_x, int off_y)
        {
            // Moves every selected object in ObjectViewList by (off_x, off_y) on an all-or-nothing
            // basis. A first pass checks that each object would stay on the page. Only when all
            // pass does a second pass append the moves through ItemMove. If any object would leave
            // the page, the method returns false and nothing is appended.
            bool ret = true;
            for (int i = 0; i < GlobalData.ObjectViewList.Count; ++i)
            {
                StructData.StorageObjectItem obj_item = (StructData.StorageObjectItem)(GlobalData.ObjectViewList[i]);
                StructData.SOP_OBJECT_HEADER header = (StructData.SOP_OBJECT_HEADER)obj_item.header_data;

                //1.当該オブジェクトが選択盤に乗っているかチェック
                if (CheckObjectSelectTable(header.ObjectName) != -1)
                {
                    //2.オブジェクトが移動した結果、仕上がりサイズより大きくならない
                    String obj_name = header.ObjectName;
                    Rectangle checkrect = new Rectangle();
                    if (header.ObjectType == (uint)StructData.SOP_COMPONENT_TYPE.LINE)
                    {
                        // Example: a line from (10, 10) to (50, 10) moved by (-20, 0) gives a
                        // start X of -10 and fails the first test.
                        checkrect.X = (int)header.ObjectStartX + off_x;
                        checkrect.Y = (int)header.ObjectStartY + off_y;
                        checkrect.Width = (int)header.ObjectEndX + off_x;
                        checkrect.Height = (int)header.ObjectEndY + off_y;
                        // For lines, Width/Height hold the end point here, so all four values are
                        // coordinates. Each must be non-negative and strictly inside the page.
                        if ((checkrect.X < 0) || (checkrect.Y < 0) || (checkrect.Width < 0) || (checkrect.Height < 0))
                        {
                            ret = false;
                            break;
                        }

                        // An endpoint at PageWidth or PageHeight is already off the page. This
                        // matches the inclusive far edge used in MoveCheckPtext and
                        // MoveCheckOther.
                        if ((checkrect.X >= GlobalData.HeaderInfo.PageWidth) || (checkrect.Y >= GlobalData.HeaderInfo.PageHeight) || (checkrect.Width >= GlobalData.HeaderInfo.PageWidth) || (checkrect.Height >= GlobalData.HeaderInfo.PageHeight))
                        {
                            ret = false;
                        }
                    }
                    else if (header.ObjectType == (uint)StructData.SOP_COMPONENT_TYPE.PTEXT)
                    {
                        // PTEXT gets its own check, which measures the box from the font bitmap
                        // instead of relying on the stored width and height.
                        ret = MoveCheckPtext(obj_item, off_x, off_y);
                    }
                    else
                    {
                        ret = MoveCheckOther(obj_item, off_x, off_y);
                    }
                    if (ret == false)
                    {
                        break;
                    }
                }
            }

            if (ret)
            {
                //3.複数選択盤オブジェクトを登録
                for (int i = 0; i < GlobalData.ObjectViewList.Count; ++i)
                {
                    StructData.StorageObjectItem obj_item = (StructData.StorageObjectItem)(GlobalData.ObjectViewList[i]);
                    StructData.SOP_OBJECT_HEADER header = (StructData.SOP_OBJECT_HEADER)obj_item.header_data;

                    //1.当該オブジェクトが選択盤に乗っているかチェック
                    if (CheckObjectSelectTable(header.ObjectName) != -1)
                    {
                        String obj_name = header.ObjectName;
                        Rectangle moved_rect = new Rectangle();
                        if (header.ObjectType == (uint)StructData.SOP_COMPONENT_TYPE.LINE)
                        {
                            // For a line, the rectangle carries the moved end point in Width and
                            // Height, the form ItemMove expects for LINE.
                            moved_rect.X = (int)header.ObjectStartX + off_x;
                            moved_rect.Y = (int)header.ObjectStartY + off_y;
                            moved_rect.Width = (int)header.ObjectEndX + off_x;
                            moved_rect.Height = (int)header.ObjectEndY + off_y;
                        }
                        else
                        {
                            moved_rect.X = (int)header.ObjectStartX + off_x;
                            moved_rect.Y = (int)header.ObjectStartY + off_y;
                            // For boxes only the corner moves. ItemMove keeps the stored width and
                            // height, not the measured PTEXT size that the check used.
                            moved_rect.Width = (int)header.ObjectWidth;
                            moved_rect.Height = (int)header.ObjectHeight;
                        }
                        // ItemMove records each object separately. The objects undo together only
                        // if multi_operation_mode is on with a single multi_unique_no throughout
                        // this call.
                        ItemMove(obj_name, moved_rect);
                    }
                }
            }
            return (ret);
        }
        /// <summary>
        /// Checks that the whole text box stays on the page after the offset. The box is measured
        /// from the rendered font bitmap when possible, with the same size mapping and angle swap
        /// as get_item_rect.
        /// </summary>
        public static bool MoveCheckPtext(StructData.StorageObjectItem obj_item, int off_x, int off_y)
        {
            Rectangle rect = new Rectangle();
            StructData.SOP_OBJECT_HEADER header = (StructData.SOP_OBJECT_HEADER)obj_item.header_data;
            StructData.SOP_OBJECT_TEXT_PRINTER data = (StructData.SOP_OBJECT_TEXT_PRINTER)obj_item.variable_data;

            int x_end, y_end;
            int inwidth = 0;
            int inheight = 0;
            bool ret = true;
            int angle = (int)header.ObjectAngle;
            rect.X = (int)header.ObjectStartX;
            rect.Y = (int)header.ObjectStartY;
            rect.Width = (int)header.ObjectWidth;
            rect.Height = (int)header.ObjectHeight;

            bool font_bold = false;
            bool font_italic = false;
            bool font_underline = false;

            // The type test repeats the caller's check. For any other type the stored header box
            // is checked as it is.
            if (header.ObjectType == (uint)StructData.SOP_COMPONENT_TYPE.PTEXT)
            {

                int text_size = DefineData.EDIT_PRINTER_FONTA_REAL_SIZE;

                if (data.FontBold == (int)StructData.StorageObjectItem.Printer_Text_Type.BOLD_ON)
                {
                    font_bold = true;
                }
                if (data.FontItalic == (int)StructData.StorageObjectItem.Printer_Text_Type.ITALIC_ON)
                {
                    font_italic = true;
                }
                if (data.FontUnderline == (int)StructData.StorageObjectItem.Printer_Text_Type.UNDERLINE_ON)
                {
                    font_underline = true;
                }
                // プリンタ文字サイズを２種類にしない対応
                if (data.TextSize == (int)StructData.StorageObjectItem.Printer_Text_Type.FONTSIZE_24)
                {
                    text_size = DefineData.EDIT_PRINTER_FONTB_REAL_SIZE;
                }
                // If the measurement fails, the stored header size stays in rect and is what gets
                // checked.
                if (FontData.GetPrinterStringBitmapSize(text_size, (int)data.WidthZoom, (int)data.HeightZoom, data.Text, ref inwidth, ref inheight, font_bold, font_italic, font_underline))
                {
                    if ((angle == (int)StructData.SopHeader.AngleType.AngleTypeZero) || (angle == (int)StructData.SopHeader.AngleType.AngleType180))
                    {
                        rect.Width = inwidth;
                        rect.Height = inheight;
                    }
                    else
                    {
                        rect.Height = inwidth;
                        rect.Width = inheight;
                    }
                }
            }
            rect.X += off_x;
            rect.Y += off_y;

            x_end = rect.X + rect.Width - 1;
            y_end = rect.Y + rect.Height - 1;
            // The far edge is inclusive, so x_end must be below PageWidth. For example, X 800 with
            // width 64 gives x_end 863, which fits on an 864-wide page.
            if ((rect.X < 0) || (rect.Y < 0) || (x_end >= GlobalData.HeaderInfo.PageWidth) || (y_end >= GlobalData.HeaderInfo.PageHeight))
            {
                ret = false;
            }

            return (ret);
        }
        /// <summary>
        /// Checks that the header box, shifted by the offset, stays on the page, using the
        /// inclusive far edge X + Width - 1 and Y + Height - 1. The stored width and height are
        /// used as they are, with no angle swap and no measurement.
        /// </summary>
        public static bool MoveCheckOther(StructData.StorageObjectItem obj_item, int off_x, int off_y)
        {
            Rectangle rect = new Rectangle();
            StructData.SOP_OBJECT_HEADER header = (StructData.SOP_OBJECT_HEADER)obj_item.header_data;
            int x_end, y_end;
            bool ret = true;
            int angle = (int)header.ObjectAngle;
            rect.X = (int)header.ObjectStartX;
            rect.Y = (int)header.ObjectStartY;
            rect.Width = (int)header.ObjectWidth;
            rect.Height = (int)header.ObjectHeight;

            rect.X += off_x;
            rect.Y += off_y;
            // Example: header X 800 and width 64 moved by 10 give X 810 and x_end 873, which fails
            // on a page 864 wide.
            x_end = rect.X + rect.Width - 1;
            y_end = rect.Y + rect.Height - 1;
            if ((rect.X < 0) || (rect.Y < 0) || (x_end >= GlobalData.HeaderInfo.PageWidth) || (y_end >= GlobalData.HeaderInfo.PageHeight))
            {
                ret = false;
            }
            return (ret);
        }
        //---------------------
        // 回転補正チェック
        //---------------------
        public static int RotateCheck(int org_angle, int new_angle)
        {
            // Returns how many +90° quarter turns lead from org_angle to new_angle, which is (new
            // - old) mod 4 in quarter turns. Example: 90° to 0° needs three quarter turns, so the
            // result is 3. Equal angles, and values other than the four AngleType constants,
            // return 0.
            int move_angle = 0;

            if (org_angle == (int)StructData.SopHeader.AngleType.AngleTypeZero) //   0度→当初0度   補正なし
            {
                if (new_angle == (int)StructData.SopHeader.AngleType.AngleType90) //   0度→ 90度    +90度補正
                {
                    move_angle = 1;
                }
                else if (new_angle == (int)StructData.SopHeader.AngleType.AngleType180)  //   0度→180度   +180度補正
                {
                    move_angle = 2;
                }
                else if (new_angle == (int)StructData.SopHeader.AngleType.AngleType270)  //   0度→270度   +270度補正
                {
                    move_angle = 3;
                }
            }
            else if (org_angle == (int)StructData.SopHeader.AngleType.AngleType90) //   90度→当初90度   補正なし
            {
                if (new_angle == (int)StructData.SopHeader.AngleType.AngleTypeZero)   //   90度→　0度    +270度補正
                {
                    move_angle = 3;
                }
                else if (new_angle == (int)StructData.SopHeader.AngleType.AngleType180)  //   90度→180度   +90度補正
                {
                    move_angle = 1;
                }
                else if (new_angle == (int)StructData.SopHeader.AngleType.AngleType270)  //   90度→270度   +180度補正
                {
                    move_angle = 2;
                }
            }
            else if (org_angle == (int)StructData.SopHeader.AngleType.AngleType180) //   180度→当初180度　 補正なし
            {
                if (new_angle == (int)StructData.SopHeader.AngleType.AngleTypeZero)       //   180度→　0度    +180度補正
                {
                    move_angle = 2;
                }
                else if (new_angle == (int)StructData.SopHeader.AngleType.AngleType90)  //   180度→ 90度   +270度補正
                {
                    move_angle = 3;
                }
                else if (new_angle == (int)StructData.SopHeader.AngleType.AngleType270)  //   180度→270度   +90度補正
                {
                    move_angle = 1;
                }
            }
            else if (org_angle == (int)StructData.SopHeader.AngleType.AngleType270) //   270度→当初270度　　補正なし
            {
                if (new_angle == (int)StructData.SopHeader.AngleType.AngleTypeZero)     //   270度→　0度    +90度補正
                {
                    move_angle = 1;
                }
                else if (new_angle == (int)StructData.SopHeader.AngleType.AngleType90) //   270度→90度   +180度補正
                {
                    move_angle = 2;
                }
                else if (new_angle == (int)StructData.SopHeader.AngleType.AngleType180)  //   270度→180度   +270度補正
                {
                    move_angle = 3;
                }
            }

            return (move_angle);
        }

        public static bool LineRotateCheck(ref Point start_point, ref Point end_point, int org_angle, int new_angle)
        {
            int rotate_angle;

            // Applies RotateCheck's quarter turns to the line in place through LineRotate. Zero
            // turns leave the points untouched. The result is always true.
            rotate_angle = RotateCheck(org_angle, new_angle);
            if (rotate_angle != 0)
            {
                LineRotate(ref start_point, ref end_point, rotate_angle);
            }
            return true;
        }

        public static bool RectRotateCheck(ref Rectangle rect, int org_angle, int new_angle)
        {
            int rotate_angle;

            // Same for a rectangle. RectRotate turns it about its centre and swaps width and
            // height for one or three quarter turns. The result is always true.
            rotate_angle = RotateCheck(org_angle, new_angle);
            if (rotate_angle != 0)
            {
                RectRotate(ref rect, rotate_angle);
            }
            return true;
        }

        //---------------------
        // オブジェクトＩＤ発行
        //---------------------
        public static bool ObjectIdIssu(ref uint ObjectID)
        {
            // Post-increment: the caller gets the value before the increment, so a counter at 0
            // yields ID 0 and leaves 1. HeaderInit does not reset this counter. The result is
            // always true.
            uint id;

            id = GlobalData.SopHeader.ObjectNum;
            GlobalData.SopHeader.ObjectNum++;
            ObjectID = id;
            return (true);
        }

        public static bool TextNameIssu(ref String ObjectName)
        {
            uint num;

            // Each *NameIssu method follows this pattern: take the type's SopHeader counter,
            // advance it, and format the taken value after the type's prefix.
            num = GlobalData.SopHeader.TextNum;
            GlobalData.SopHeader.TextNum++;
            // The counter is formatted to six digits. For example, TextNum 7 gives TEXT000007.
            ObjectName = "TEXT" + num.ToString("D6");
            return (true);
        }

        public static bool PTextNameIssu(ref String ObjectName)
        {
            uint num;

            // D6 pads to at least six digits. A counter past 999999 simply gives seven digits,
            // such as PTEXT1000000.
            num = GlobalData.SopHeader.PTextNum;
            GlobalData.SopHeader.PTextNum++;
            ObjectName = "PTEXT" + num.ToString("D6");
            return (true);
        }
        public static bool RectNameIssu(ref String ObjectName)
        {
            uint num;

            num = GlobalData.SopHeader.RectNum;
            GlobalData.SopHeader.RectNum++;
            ObjectName = "RECT" + num.ToString("D6");
            return (true);
        }

        public static bool FillNameIssu(ref String ObjectName)
        {
            uint num;

            // Counters are separate per type, so RECT000000 and FILL000000 can coexist. A name is
            // unique only together with its prefix.
            num = GlobalData.SopHeader.FillNum;
            GlobalData.SopHeader.FillNum++;
            ObjectName = "FILL" + num.ToString("D6");
            return (true);
        }

        public static bool LineNameIssu(ref String ObjectName)
        {
            uint num;

            num = GlobalData.SopHeader.LineNum;
            GlobalData.SopHeader.LineNum++;
            ObjectName = "LINE" + num.ToString("D6");
            return (true);
        }

        public static bool ImageNameIssu(ref String ObjectName)
        {
            uint num;

            num = GlobalData.SopHeader.ImageNum;
            GlobalData.SopHeader.ImageNum++;
            ObjectName = "IMAGE" + num.ToString("D6");
            return (true);
        }

        public static bool Bar1NameIssu(ref String ObjectName)
        {
            uint num;

            num = GlobalData.SopHeader.Bar1Num;
            GlobalData.SopHeader.Bar1Num++;
            ObjectName = "BAR1" + num.ToString("D6");
            return (true);
        }

        public static bool Bar2NameIssu(ref String ObjectName)
        {
            uint num;

            num = GlobalData.SopHeader.Bar2Num;
            GlobalData.SopHeader.Bar2Num++;
            ObjectName = "BAR2" + num.ToString("D6");
            return (true);
        }

        public static bool MacroNameIssu(ref String ObjectName)
        {
            uint num;

            num = GlobalData.SopHeader.MacroNum;
            GlobalData.SopHeader.MacroNum++;
            ObjectName = "MACRO" + num.ToString("D6");
            return (true);
        }

        //オブジェクトのディープコピー
        public static Object DeepCopy(this Object target)
        {
            // Clones target by serializing it with BinaryFormatter into a memory stream and
            // reading it back. Target and every object it references must be serializable, or
            // Serialize throws. Declared with this, so it can be called as obj.DeepCopy() on any
            // value, and value types are boxed first.
            Object result;
            var binaryFormatter = new BinaryFormatter();
            using (var memoryStream = new MemoryStream())
            {
                binaryFormatter.Serialize(memoryStream, target);
                // The stream is rewound before reading, because Serialize leaves the position at
                // the end of the written data.
                memoryStream.Position = 0;
                result = binaryFormatter.Deserialize(memoryStream);
            }
            return result;
        }
        //オブジェクトのディープコピー
        public static T DeepCopy2<T>(T target)
        {
            // Generic form of the same round trip. The result is cast back to T, so callers need
            // no cast of their own.
            T result;
            var binaryFormatter = new BinaryFormatter();
            using (var memoryStream = new MemoryStream())
            {
                binaryFormatter.Serialize(memoryStream, target);
                memoryStream.Position = 0;
                result = (T)binaryFormatter.Deserialize(memoryStream);
            }
            return result;
        }
    }
}
