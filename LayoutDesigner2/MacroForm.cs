/*
 * Edits a macro made of two ordered command lists, one run at page start and one at page end,
 * using whichever printer command tables PrintData.isDATECS selects. On load, the right-hand list
 * boxes are filled with command titles from the matching GlobalData tables. When
 * GlobalData.EditInfo.doc_macro names an existing macro, its stored commands are decoded back into
 * the left-hand lists. Each left list box is kept index-for-index in step with an ArrayList of
 * _DocMacroDestList entries, and the add, change, delete, up and down buttons edit both together.
 * OK encodes every entry as a table code plus a two-digit hex parameter into
 * GlobalData.CommandInfo, then adds or changes the stored item through EditData2; Cancel and
 * Escape close without writing anything.
 */
namespace LayoutDesigner2
{
    using System;
    using System.Collections;
    using System.Windows.Forms;

    public partial class MacroForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Entries behind listBoxStartLeft, one per item and in the same order. button11_Click and
        /// listBox1_SelectedIndexChanged index this list with list-box positions, so every insert,
        /// removal or swap on one must be made on the other too.
        /// </summary>
        System.Collections.ArrayList sort_before_list = new System.Collections.ArrayList();
        /// <summary>
        /// Entries behind listBoxEndLeft, kept parallel to it under the same rule as
        /// sort_before_list.
        /// </summary>
        System.Collections.ArrayList sort_after_list  = new System.Collections.ArrayList();

        public MacroForm()
        {
            // The UI culture is set before InitializeComponent because the ApplyResources calls
            // there read localized text and layout for the current UI culture. Any other value of
            // Debug_Language leaves the thread's culture as it was.
            if(GlobalData.Debug_Language=="ENGLISH")
                System.Threading.Thread.CurrentThread.CurrentUICulture
                    = new System.Globalization.CultureInfo("en-US", true);
            else if(GlobalData.Debug_Language=="JAPANESE")
                System.Threading.Thread.CurrentThread.CurrentUICulture
                    = new System.Globalization.CultureInfo("ja-JP", true);

            InitializeComponent();
        }

        private void DocMacroForm_Load(object sender, System.EventArgs e)
        {
            int ii;

            // A limit of three characters, together with comboBox_KeyPress admitting only digits
            // and backspace, keeps typed parameters between 0 and 999. The add and change handlers
            // then clamp anything above 255.
            comboBox1.MaxLength = 3;
            comboBox2.MaxLength = 3;
            comboBox3.MaxLength = 3;
            comboBox4.MaxLength = 3;
            comboBox5.MaxLength = 3;
            comboBox6.MaxLength = 3;

            comboBox7.MaxLength = 3;
            comboBox8.MaxLength = 3;
            comboBox9.MaxLength = 3;
            comboBox10.MaxLength = 3;
            comboBox11.MaxLength = 3;
            comboBox12.MaxLength = 3;

            // The size is set in pixels after InitializeComponent has applied the resource size,
            // and AutoScaleMode is None, so these values are what the window shows.
            this.Width = 649;
            this.Height = 686;

            // The printer type picks which pair of command tables is used. Every other method
            // repeats this test, and the stored indexes refer to the tables chosen here, so they
            // only match while isDATECS keeps giving the same answer.
            if(PrintData.isDATECS() == true )
            {
                // The loop is bounded by the Japanese table's length, while the English branch
                // reads the _eng table at the same index. The two tables are therefore read
                // position-for-position, and the _eng table needs at least as many entries.
                for(ii=0; ii<GlobalData.PageStart_DATECS.Length; ii++)
                {
                    if(GlobalData.SelectLang=="ja-JP")
                        listBoxStartRight.Items.Add(GlobalData.PageStart_DATECS[ii].title);
                    else
                        listBoxStartRight.Items.Add(GlobalData.PageStart_DATECS_eng[ii].title);
                }
                // Selecting the first title raises listBox2_SelectedIndexChanged, which enables
                // and fills the start parameter boxes for that command. This also presumes the
                // table has at least one entry.
                listBoxStartRight.SelectedIndex = 0;

                for(ii=0; ii<GlobalData.PageEnd_DATECS.Length; ii++)
                {
                    if(GlobalData.SelectLang=="ja-JP")
                      listBoxEndRight.Items.Add(GlobalData.PageEnd_DATECS[ii].title);
                    else
                        listBoxEndRight.Items.Add(GlobalData.PageEnd_DATECS_eng[ii].title);
                }
                listBoxEndRight.SelectedIndex = 0;
            }
            else
            {
                // Any printer type other than DATECS uses the SANEI tables, with the same
                // title-language rule and the same first-item selection.
                for(ii=0; ii<GlobalData.PageStart_SANEI.Length; ii++)
                {
                    if(GlobalData.SelectLang=="ja-JP")
                        listBoxStartRight.Items.Add(GlobalData.PageStart_SANEI[ii].title);
                    else
                        listBoxStartRight.Items.Add(GlobalData.PageStart_SANEI_eng[ii].title);
                }
                listBoxStartRight.SelectedIndex = 0;

                for(ii=0; ii<GlobalData.PageEnd_SANEI.Length; ii++)
                {
                    if(GlobalData.SelectLang=="ja-JP")
                        listBoxEndRight.Items.Add(GlobalData.PageEnd_SANEI[ii].title);
                    else
                        listBoxEndRight.Items.Add(GlobalData.PageEnd_SANEI_eng[ii].title);
                }
                listBoxEndRight.SelectedIndex = 0;
            }

            // The macro name the editor holds decides between a new macro and editing an existing
            // one; an empty name means new.
            GlobalData.EditInfo.doc_macro = EditData2.MacroNameGet();
            if(GlobalData.EditInfo.doc_macro == "" )
            {
                string macroname = "";
                // For a new macro, EditData2 issues a name, which is shown in the read-only name
                // box, and both command lists stay empty. Because doc_macro is still empty, the OK
                // handler later takes the ItemAdd path.
                EditData2.MacroNameIssu(ref macroname);
                textBoxCompoName.Text = macroname;
                return;
            }

            object get_item = new object();
            // If the named item cannot be found, the box shows a freshly issued name as on the
            // new-macro path. doc_macro still holds the old name, though, so OK takes the ItemChg
            // branch with that name.
            if(EditData2.get_item_object(GlobalData.EditInfo.doc_macro,ref get_item) == false)
            {
                string macroname = "";
                EditData2.MacroNameIssu(ref macroname);
                textBoxCompoName.Text = macroname;
                return;
            }
            // The stored item holds a header carrying the display name and a variable part
            // carrying the start and end command lists with their counts.
            StructData.StorageObjectItem storageitem = (StructData.StorageObjectItem)get_item;
            StructData.SOP_OBJECT_HEADER  header = (StructData.SOP_OBJECT_HEADER)storageitem.header_data;
            StructData.SOP_OBJECT_MACRO   macro  = (StructData.SOP_OBJECT_MACRO)storageitem.variable_data;

            textBoxCompoName.Text = header.ObjectName;

            // Each stored command is decoded back to a table index and a parameter and re-added
            // through page_start_add. That rebuilds both the list-box text and sort_before_list in
            // the stored order.
            ArrayList startCommands = (ArrayList)macro.StartCommand;
            for(ii=0; ii<macro.StartCommandNumber; ii++)
            {
                StructData.DocMacro comAdd = (StructData.DocMacro)startCommands[ii];
                int id   = (int)comAdd.CommandId;
                int len  = comAdd.Command.Length;
                // The parameter is the last two characters read as hex, the reverse of the X2
                // formatting in button11_Click; a command ending in C8 gives 200. For a command
                // without parameters, those two characters belong to the code itself, but
                // page_start_add drops para when the table's num is 0. A Command shorter than two
                // characters makes Substring throw.
                int para = int.Parse( comAdd.Command.Substring(len-2,2), System.Globalization.NumberStyles.HexNumber);
                page_start_add(id,para);
            }

            ArrayList endCommands = (ArrayList)macro.EndCommand;

            // End commands are decoded the same way and re-added through page_end_add into
            // listBoxEndLeft and sort_after_list.
            for(ii=0; ii<macro.EndCommandNumber; ii++)
            {
                StructData.DocMacro comAdd = (StructData.DocMacro)endCommands[ii];
                int id   = (int)comAdd.CommandId;
                int len  = comAdd.Command.Length;
                int para = int.Parse( comAdd.Command.Substring(len-2,2), System.Globalization.NumberStyles.HexNumber);
                page_end_add(id,para);
            }
        }

        /// <summary>
        /// Appends one page-start command, where cmd_type is an index into the start table for the
        /// current printer type. The list-box text is the table's command text, followed by a comma
        /// and the decimal parameter when the command takes parameters (num above 0). For example,
        /// para 12 shows as the command text plus ",12". The _DocMacroDestList records the index,
        /// the parameter count and the parameter, which is forced to 0 when the command takes none.
        /// </summary>
        private void page_start_add( int cmd_type, int para )
        {
            if(PrintData.isDATECS() == true)
            {
                int    index   = cmd_type;
                int    num     = GlobalData.PageStart_DATECS[index].num;
                string comstr  = GlobalData.PageStart_DATECS[index].command;
                int    add_para = 0;

                if(num > 0 )
                {
                    comstr = comstr + "," + para.ToString();
                    add_para = para;
                }
                // The list-box item and the list entry are appended one right after the other, so
                // both end up at the same position.
                listBoxStartLeft.Items.Add(comstr);
                StructData._DocMacroDestList dmdl = new StructData._DocMacroDestList(index,num,add_para,
                                                                                     0,0,0,0,0);

                sort_before_list.Add(dmdl);
            }
            else
            {
                int    index   = cmd_type;
                int    num     = GlobalData.PageStart_SANEI[index].num;
                string comstr  = GlobalData.PageStart_SANEI[index].command;
                int    add_para = 0;

                if(num > 0 )
                {
                    comstr = comstr + "," + para.ToString();
                    add_para = para;
                }
                listBoxStartLeft.Items.Add(comstr);
                StructData._DocMacroDestList dmdl = new StructData._DocMacroDestList(index,num,add_para,
                                                                                     0,0,0,0,0);

                sort_before_list.Add(dmdl);
            }
        }

        /// <summary>
        /// Appends one page-end command, built the same way as in page_start_add but from the end
        /// tables and into listBoxEndLeft and sort_after_list.
        /// </summary>
        private void page_end_add(int cmd_type,int para)
        {
            if(PrintData.isDATECS() == true)
            {
                int    index   = cmd_type;
                int    num     = GlobalData.PageEnd_DATECS[index].num;
                string comstr  = GlobalData.PageEnd_DATECS[index].command;
                int    add_para = 0;

                if(num > 0 )
                {
                    comstr = comstr + "," + para.ToString();
                    add_para = para;
                }
                listBoxEndLeft.Items.Add(comstr);
                StructData._DocMacroDestList dmdl = new StructData._DocMacroDestList(index,num,add_para,
                                                                                     0,0,0,0,0);


                sort_after_list.Add(dmdl);
            }
            else
            {
                int    index   = cmd_type;
                int    num     = GlobalData.PageEnd_SANEI[index].num;
                string comstr  = GlobalData.PageEnd_SANEI[index].command;
                int    add_para = 0;

                if(num > 0 )
                {
                    comstr = comstr + "," + para.ToString();
                    add_para = para;
                }
                listBoxEndLeft.Items.Add(comstr);
                StructData._DocMacroDestList dmdl = new StructData._DocMacroDestList(index,num,add_para,
                                                                                     0,0,0,0,0);

                sort_after_list.Add(dmdl);
            }
        }

        /// <summary>
        /// OK handler: rebuilds GlobalData.CommandInfo from the two entry lists and then stores the
        /// macro. Each size counter starts at 4 and adds 4 per command plus the length of that
        /// command's encoded string. For two start commands, one a two-character code without a
        /// parameter and one a two-character code with a parameter, the size is 4 + (4 + 2) + (4 +
        /// 4) = 18.
        /// </summary>
        private void button11_Click(object sender, System.EventArgs e)
        {

            int    ii;
            string opt;
            StructData.DocMacro docmacro = new StructData.DocMacro();

            // The name comes from the read-only box, so it is either the name loaded from the
            // stored header or the one issued on load.
            GlobalData.CommandInfo.compo_name = textBoxCompoName.Text;
            GlobalData.CommandInfo.command_start_size = 4;
            GlobalData.CommandInfo.command_start.Clear();

            // The loop runs over the list-box count but reads sort_before_list, relying on the two
            // having the same length and order.
            for(ii=0; ii<listBoxStartLeft.Items.Count; ii++)
            {
                StructData._DocMacroDestList dmdl =
                    (StructData._DocMacroDestList)sort_before_list[ii];
                // The stored command id is the table index, which is what the load code later
                // passes back to page_start_add.
                docmacro.CommandId=(uint)dmdl.src;
                GlobalData.CommandInfo.command_start_size = GlobalData.CommandInfo.command_start_size + 4;

                if(PrintData.isDATECS() == true)
                    opt = GlobalData.PageStart_DATECS[dmdl.src].code;
                else
                    opt = GlobalData.PageStart_SANEI[dmdl.src].code;

                // Only the first parameter is encoded, as two uppercase hex digits: 255 becomes FF
                // and 7 becomes 07, which the load code's two-character hex parse reads back. The
                // 255 clamp in the add and change handlers keeps the value within two digits.
                if( dmdl.num > 0 )
                    opt = opt + dmdl.parameter[0].ToString("X2");

                docmacro.Command              = opt;
                docmacro.CommandSize          = opt.Length;
                GlobalData.CommandInfo.command_start_size = GlobalData.CommandInfo.command_start_size + opt.Length;
                GlobalData.CommandInfo.command_start.Add(docmacro);
            }

            // The end list is encoded the same way into command_end and command_end_size.
            GlobalData.CommandInfo.command_end_size = 4;
            GlobalData.CommandInfo.command_end.Clear();

            for(ii=0; ii<listBoxEndLeft.Items.Count; ii++)
            {
                StructData._DocMacroDestList dmdl =
                    (StructData._DocMacroDestList)sort_after_list[ii];
                docmacro.CommandId=(uint)dmdl.src;
                GlobalData.CommandInfo.command_end_size = GlobalData.CommandInfo.command_end_size + 4;

                if( PrintData.isDATECS() == true)
                    opt = GlobalData.PageEnd_DATECS[dmdl.src].code;
                else
                    opt = GlobalData.PageEnd_SANEI[dmdl.src].code;

                if( dmdl.num > 0 )
                    opt = opt + dmdl.parameter[0].ToString("X2");

                docmacro.Command              = opt;
                docmacro.CommandSize          = opt.Length;
                GlobalData.CommandInfo.command_end_size = GlobalData.CommandInfo.command_end_size + opt.Length;
                GlobalData.CommandInfo.command_end.Add(docmacro);
            }

            // A new macro is added under the shown name, and a positive number from ItemAdd is
            // taken as success. The item's name is then read back and kept in doc_macro so later
            // edits change this item. A result of 0 or less leaves doc_macro unchanged.
            if(GlobalData.EditInfo.doc_macro == "" )
            {
                int num = EditData2.ItemAdd(DefineData.OBJECT_TYPE_MACRO, textBoxCompoName.Text);
                if(num > 0 )
                {
                    string objectname= "";
                    if(EditData2.get_item_name(num,ref objectname) == true)
                    {
                        GlobalData.EditInfo.doc_macro = objectname;
                    }
                    else
                    {
                        GlobalData.EditInfo.doc_macro = "";
                    }
                }
            }
            else
            {
                // An existing macro is changed under its stored name, after CommandInfo has been
                // refilled above.
                EditData2.ItemChg(DefineData.OBJECT_TYPE_MACRO,GlobalData.EditInfo.doc_macro);
            }

            this.Close();
        }

        /// <summary>
        /// Cancel closes without touching GlobalData.CommandInfo or the stored item, so all edits
        /// made in the lists are dropped.
        /// </summary>
        private void button12_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 追加ボタン
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            int tmpnum;

            // Adding stops silently once the start list holds DefineData.MACRO_MAX_REGIST entries.
            if( sort_before_list.Count >= DefineData.MACRO_MAX_REGIST ) return;

            // An empty box means parameter 0. A typed value above 255 is clamped, and the box is
            // updated to show 255. The value is passed on even when the selected command takes no
            // parameter, in which case page_start_add stores 0.
            if( comboBox1.Text != "" )
            {
                tmpnum = int.Parse(comboBox1.Text);
                if(tmpnum>255)
                {
                    tmpnum=255;
                    comboBox1.Text = tmpnum.ToString();
                }
            }
            else
            {
                tmpnum = 0;
            }

            // The selected title's position in listBoxStartRight is the command's table index,
            // because the titles were loaded in table order.
            page_start_add(listBoxStartRight.SelectedIndex,tmpnum);
        }

        /// <summary>
        /// 変更ボタン
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            // Change handler: rewrites only the first parameter of the selected start entry, and
            // commands without parameters are left alone. The list-box text is rebuilt from the
            // table's command text and the box text, so after clamping it shows 255.
            int index;
            int tmpnum;

            if(listBoxStartLeft.SelectedIndex == -1 )
                return;
            index = listBoxStartLeft.SelectedIndex;
            StructData._DocMacroDestList dmdl = (StructData._DocMacroDestList)sort_before_list[index];
            if(dmdl.num <= 0)
            // パラメータ個数０の場合リターン
                return;

            if( comboBox1.Text != "" )
                tmpnum=int.Parse(comboBox1.Text);
            else
                tmpnum=0;
            if(tmpnum>255)
            {
                tmpnum=255;
                comboBox1.Text = tmpnum.ToString();
            }
            dmdl.parameter[0] = tmpnum;
            // Writing dmdl back stores the changed entry at the same position in sort_before_list.
            sort_before_list[index] = dmdl;

            if(PrintData.isDATECS() == true)
            {
                listBoxStartLeft.Items[index] =
                    GlobalData.PageStart_DATECS[dmdl.src].command + "," +comboBox1.Text;
            }
            else
            {
                listBoxStartLeft.Items[index] =
                    GlobalData.PageStart_SANEI[dmdl.src].command + "," +comboBox1.Text;
            }

		}

        /// <summary>
        /// 削除ボタン
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            // Removes the selected start entry from the list box and from sort_before_list at the
            // same index, keeping them parallel; with no selection nothing happens.
            int index;
            if(listBoxStartLeft.SelectedIndex == -1 )
                return;
            index = listBoxStartLeft.SelectedIndex;
            listBoxStartLeft.Items.RemoveAt(index);
            StructData._DocMacroDestList dmdl = (StructData._DocMacroDestList)sort_before_list[index];
            sort_before_list.RemoveAt(index);
        }

        private void button4_Click(object sender, System.EventArgs e)
        {
            // Moves the selected start entry one place up by swapping it with its neighbour in
            // both the list box and sort_before_list. The first item or no selection (index 0 or
            // -1) returns early.
            int index;
            object swap;
            index = listBoxStartLeft.SelectedIndex;
            if(index <= 0)
                return;

            swap= listBoxStartLeft.Items[index-1];
            listBoxStartLeft.Items[index-1] = listBoxStartLeft.Items[index];
            listBoxStartLeft.Items[index] = swap;

            swap = sort_before_list[index-1];
            sort_before_list[index-1] = sort_before_list[index];
            sort_before_list[index] = swap;
            // The selection moves after both swaps, so its handler shows the moved entry.
            listBoxStartLeft.SelectedIndex = index-1;
        }

        private void button5_Click(object sender, System.EventArgs e)
        {
            // Moves the selected start entry one place down. The test returns for no selection and
            // for the last item, so index+1 always exists.
            int index;
            object swap;
            index = listBoxStartLeft.SelectedIndex;
            if(index <= -1 || index >= listBoxStartLeft.Items.Count-1)
                return;

            swap= listBoxStartLeft.Items[index+1];
            listBoxStartLeft.Items[index+1] = listBoxStartLeft.Items[index];
            listBoxStartLeft.Items[index] = swap;

            swap = sort_before_list[index+1];
            sort_before_list[index+1] = sort_before_list[index];
            sort_before_list[index] = swap;
            // The selection moves after both swaps, so its handler shows the moved entry.
            listBoxStartLeft.SelectedIndex = index+1;
        }

        /// <summary>
        /// 追加ボタン
        /// </summary>
        private void button10_Click(object sender, System.EventArgs e)
        {
            // Adds an end command the same way button1_Click adds a start command, with comboBox12
            // as the parameter box and sort_after_list capped at MACRO_MAX_REGIST.
            int tmpnum;

            if( sort_after_list.Count >= DefineData.MACRO_MAX_REGIST ) return;

            if( comboBox12.Text != "" )
            {
                tmpnum = int.Parse(comboBox12.Text);
                if(tmpnum>255)
                {
                    tmpnum=255;
                    comboBox12.Text = tmpnum.ToString();
                }
            }
            else
            {
                tmpnum = 0;
            }

            page_end_add(listBoxEndRight.SelectedIndex,tmpnum);

        }

        /// <summary>
        /// 変更ボタン
        /// </summary>
        private void button9_Click(object sender, System.EventArgs e)
        {
            // Changes the first parameter of the selected end entry, mirroring button2_Click with
            // comboBox12 and the end tables.
            int index;
            int tmpnum;

            if(listBoxEndLeft.SelectedIndex == -1 )
                return;
            index = listBoxEndLeft.SelectedIndex;
            StructData._DocMacroDestList dmdl = (StructData._DocMacroDestList)sort_after_list[index];
            if(dmdl.num <= 0)
            // パラメータ個数０の場合リターン
                return;

            if( comboBox12.Text != "" )
                tmpnum=int.Parse(comboBox12.Text);
            else
                tmpnum=0;
            if(tmpnum>255)
            {
                tmpnum=255;
                comboBox12.Text = tmpnum.ToString();
            }
            dmdl.parameter[0] = tmpnum;
            // Writing dmdl back stores the changed entry at the same position in sort_after_list.
            sort_after_list[index] = dmdl;

            if(PrintData.isDATECS() == true)
            {
                listBoxEndLeft.Items[index] =
                    GlobalData.PageEnd_DATECS[dmdl.src].command + "," +comboBox12.Text;
            }
            else
            {
                listBoxEndLeft.Items[index] =
                    GlobalData.PageEnd_SANEI[dmdl.src].command + "," +comboBox12.Text;
            }
        }

        /// <summary>
        /// 削除ボタン
        /// </summary>
        private void button8_Click(object sender, System.EventArgs e)
        {
            // Removes the selected end entry from listBoxEndLeft and sort_after_list at the same
            // index.
            int index;
            if(listBoxEndLeft.SelectedIndex == -1 )
                return;
            index = listBoxEndLeft.SelectedIndex;
            listBoxEndLeft.Items.RemoveAt(index);
            StructData._DocMacroDestList dmdl = (StructData._DocMacroDestList)sort_after_list[index];
            sort_after_list.RemoveAt(index);
        }

        private void button7_Click(object sender, System.EventArgs e)
        {
            // Moves the selected end entry one place up in both listBoxEndLeft and
            // sort_after_list; the first item or no selection returns early.
            int index;
            object swap;
            index = listBoxEndLeft.SelectedIndex;
            if(index <= 0)
                return;

            swap= listBoxEndLeft.Items[index-1];
            listBoxEndLeft.Items[index-1] = listBoxEndLeft.Items[index];
            listBoxEndLeft.Items[index] = swap;

            swap = sort_after_list[index-1];
            sort_after_list[index-1] = sort_after_list[index];
            sort_after_list[index] = swap;
            // The selection moves after both swaps, so its handler shows the moved entry.
            listBoxEndLeft.SelectedIndex = index-1;
        }

        private void button6_Click(object sender, System.EventArgs e)
        {
            // Moves the selected end entry one place down; it returns for no selection and for the
            // last item.
            int index;
            object  swap;
            index = listBoxEndLeft.SelectedIndex ;
            if(index <= -1 || index >= listBoxEndLeft.Items.Count-1)
                return;

            swap= listBoxEndLeft.Items[index+1];
            listBoxEndLeft.Items[index+1] = listBoxEndLeft.Items[index];
            listBoxEndLeft.Items[index] = swap;

            swap = sort_after_list[index+1];
            sort_after_list[index+1] = sort_after_list[index];
            sort_after_list[index] = swap;
            // The selection moves after both swaps, so its handler shows the moved entry.
            listBoxEndLeft.SelectedIndex = index+1;
        }

        /// <summary>
        /// Runs when a title in the start command table is selected. The table's parameter count
        /// num decides how many of comboBox1 to comboBox6 are enabled, in order, and each enabled
        /// box shows that table entry's parameter value at the same position. For a command with
        /// num 2, comboBox1 and comboBox2 show parameter[0] and parameter[1], while comboBox3 to
        /// comboBox6 are disabled and cleared. Only comboBox1 is read by the add and change
        /// buttons.
        /// </summary>
        private void listBox2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int num;

            if(PrintData.isDATECS() == true)
            {
                num = GlobalData.PageStart_DATECS[listBoxStartRight.SelectedIndex].num;
            }
            else
            {
                num = GlobalData.PageStart_SANEI[listBoxStartRight.SelectedIndex].num;
            }

            if(num > 0)
            {
                comboBox1.Enabled = true;

               if(PrintData.isDATECS() == true)
               {
                    comboBox1.Text =
                    GlobalData.PageStart_DATECS[listBoxStartRight.SelectedIndex].parameter[0].ToString();
               }
               else
               {
                    comboBox1.Text =
                    GlobalData.PageStart_SANEI[listBoxStartRight.SelectedIndex].parameter[0].ToString();
               }
            }
            else
            {
                comboBox1.Enabled = false;
                comboBox1.Text = "";
            }

            if(num > 1)
            {
                comboBox2.Enabled = true;

                if(PrintData.isDATECS() == true)
                {
                    comboBox2.Text =
                    GlobalData.PageStart_DATECS[listBoxStartRight.SelectedIndex].parameter[1].ToString();
                }
                else
                {
                    comboBox2.Text =
                    GlobalData.PageStart_SANEI[listBoxStartRight.SelectedIndex].parameter[1].ToString();
                }
            }
            else
            {
                comboBox2.Enabled = false;
                comboBox2.Text = "";
            }

            if(num > 2)
            {
                comboBox3.Enabled = true;
                if(PrintData.isDATECS() == true)
                {
                    comboBox3.Text =
                    GlobalData.PageStart_DATECS[listBoxStartRight.SelectedIndex].parameter[2].ToString();
                }
                else
                {
                    comboBox3.Text =
                    GlobalData.PageStart_SANEI[listBoxStartRight.SelectedIndex].parameter[2].ToString();
                }
            }
            else
            {
                comboBox3.Enabled = false;
                comboBox3.Text = "";
            }

            if(num > 3)
            {
                comboBox4.Enabled = true;
                if(PrintData.isDATECS() == true)
                {
                    comboBox4.Text =
                    GlobalData.PageStart_DATECS[listBoxStartRight.SelectedIndex].parameter[3].ToString();
                }
                else
                {
                    comboBox4.Text =
                    GlobalData.PageStart_SANEI[listBoxStartRight.SelectedIndex].parameter[3].ToString();
                }
            }
            else
            {
                comboBox4.Enabled = false;
                comboBox4.Text = "";
            }

            if(num > 4)
            {
                comboBox5.Enabled = true;
                if(PrintData.isDATECS() == true)
                {
                    comboBox5.Text =
                    GlobalData.PageStart_DATECS[listBoxStartRight.SelectedIndex].parameter[4].ToString();
                }
                else
                {
                    comboBox5.Text =
                    GlobalData.PageStart_SANEI[listBoxStartRight.SelectedIndex].parameter[4].ToString();
                }
            }
            else
            {
                comboBox5.Enabled = false;
                comboBox5.Text = "";
            }

            if(num > 5)
            {
                comboBox6.Enabled = true;
                if(PrintData.isDATECS() == true)
                {
                    comboBox6.Text =
                        GlobalData.PageStart_DATECS[listBoxStartRight.SelectedIndex].parameter[5].ToString();
                }
                else
                {
                    comboBox6.Text =
                        GlobalData.PageStart_SANEI[listBoxStartRight.SelectedIndex].parameter[5].ToString();
                }
            }
            else
            {
                comboBox6.Enabled = false;
                comboBox6.Text = "";
            }
        }

        /// <summary>
        /// Does the same for the end table, with the boxes in reverse order: comboBox12 shows the
        /// first parameter and comboBox7 the sixth.
        /// </summary>
        private void listBox3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int num;

            if(PrintData.isDATECS() == true)
            {
                num = GlobalData.PageEnd_DATECS[listBoxEndRight.SelectedIndex].num;
            }
            else
            {
                num = GlobalData.PageEnd_SANEI[listBoxEndRight.SelectedIndex].num;
            }

            if(num > 0)
            {
                comboBox12.Enabled = true;

                if(PrintData.isDATECS() == true)
                {
                    comboBox12.Text =
                        GlobalData.PageEnd_DATECS[listBoxEndRight.SelectedIndex].parameter[0].ToString();
                }
                else
                {
                    comboBox12.Text =
                        GlobalData.PageEnd_SANEI[listBoxEndRight.SelectedIndex].parameter[0].ToString();
                }
            }
            else
            {
                comboBox12.Enabled = false;
                comboBox12.Text = "";
            }

            if(num > 1)
            {
                comboBox11.Enabled = true;

                if(PrintData.isDATECS() == true)
                {
                    comboBox11.Text =
                        GlobalData.PageEnd_DATECS[listBoxEndRight.SelectedIndex].parameter[1].ToString();
                }
                else
                {
                    comboBox11.Text =
                        GlobalData.PageEnd_SANEI[listBoxEndRight.SelectedIndex].parameter[1].ToString();
                }
            }
            else
            {
                comboBox11.Enabled = false;
                comboBox11.Text = "";
            }

            if(num > 2)
            {
                comboBox10.Enabled = true;

                if(PrintData.isDATECS() == true)
                {
                    comboBox10.Text =
                        GlobalData.PageEnd_DATECS[listBoxEndRight.SelectedIndex].parameter[2].ToString();
                }
                else
                {
                    comboBox10.Text =
                        GlobalData.PageEnd_SANEI[listBoxEndRight.SelectedIndex].parameter[2].ToString();
                }
            }
            else
            {
                comboBox10.Enabled = false;
                comboBox10.Text = "";
            }

            if(num > 3)
            {
                comboBox9.Enabled = true;

                if(PrintData.isDATECS() == true)
                {
                    comboBox9.Text =
                        GlobalData.PageEnd_DATECS[listBoxEndRight.SelectedIndex].parameter[3].ToString();
                }
                else
                {
                    comboBox9.Text =
                        GlobalData.PageEnd_SANEI[listBoxEndRight.SelectedIndex].parameter[3].ToString();
                }
            }
            else
            {
                comboBox9.Enabled = false;
                comboBox9.Text = "";
            }

            if(num > 4)
            {
                comboBox8.Enabled = true;

                if(PrintData.isDATECS() == true)
                {
                    comboBox8.Text =
                        GlobalData.PageEnd_DATECS[listBoxEndRight.SelectedIndex].parameter[4].ToString();
                }
                else
                {
                    comboBox8.Text =
                        GlobalData.PageEnd_SANEI[listBoxEndRight.SelectedIndex].parameter[4].ToString();
                }
            }
            else
            {
                comboBox8.Enabled = false;
                comboBox8.Text = "";
            }

            if(num > 5)
            {
                comboBox7.Enabled = true;

                if(PrintData.isDATECS() == true)
                {
                    comboBox7.Text =
                        GlobalData.PageEnd_DATECS[listBoxEndRight.SelectedIndex].parameter[5].ToString();
                }
                else
                {
                    comboBox7.Text =
                        GlobalData.PageEnd_SANEI[listBoxEndRight.SelectedIndex].parameter[5].ToString();
                }
            }
            else
            {
                comboBox7.Enabled = false;
                comboBox7.Text = "";
            }
        }

        /// <summary>
        /// Runs when an entry in the start command list is selected and shows that entry's stored
        /// parameters rather than the table values, using its num to enable comboBox1 onward. With
        /// no selection (-1), the boxes keep what they showed.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if( listBoxStartLeft.SelectedIndex != -1 )
            {
                // The list-box index is used directly on sort_before_list, which is why every edit
                // keeps the two in the same order.
                StructData._DocMacroDestList dmdl = (StructData._DocMacroDestList)sort_before_list[listBoxStartLeft.SelectedIndex];
                int num = dmdl.num;

                if(num > 0)
                {
                    comboBox1.Enabled = true;
                    comboBox1.Text = dmdl.parameter[0].ToString();
                }
                else
                {
                    comboBox1.Enabled = false;
                    comboBox1.Text = "";
                }

                if(num > 1)
                {
                    comboBox2.Enabled = true;
                    comboBox2.Text = dmdl.parameter[1].ToString();
                }
                else
                {
                    comboBox2.Enabled = false;
                    comboBox2.Text = "";
                }

                if(num > 2)
                {
                    comboBox3.Enabled = true;
                    comboBox3.Text = dmdl.parameter[2].ToString();
                }
                else
                {
                    comboBox3.Enabled = false;
                    comboBox3.Text = "";
                }

                if(num > 3)
                {
                    comboBox4.Enabled = true;
                    comboBox4.Text = dmdl.parameter[3].ToString();
                }
                else
                {
                    comboBox4.Enabled = false;
                    comboBox4.Text = "";
                }

                if(num > 4)
                {
                    comboBox5.Enabled = true;
                    comboBox5.Text = dmdl.parameter[4].ToString();
                }
                else
                {
                    comboBox5.Enabled = false;
                    comboBox5.Text = "";
                }

                if(num > 5)
                {
                    comboBox6.Enabled = true;
                    comboBox6.Text = dmdl.parameter[5].ToString();
                }
                else
                {
                    comboBox6.Enabled = false;
                    comboBox6.Text = "";
                }
            }
        }

        /// <summary>
        /// Shows the selected end entry's stored parameters in comboBox12 down to comboBox7, using
        /// the same num rule.
        /// </summary>
        private void listBox4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if( listBoxEndLeft.SelectedIndex != -1 )
            {
                StructData._DocMacroDestList dmdl = (StructData._DocMacroDestList)sort_after_list[listBoxEndLeft.SelectedIndex];
                int num = dmdl.num;

                if(num > 0)
                {
                    comboBox12.Enabled = true;
                    comboBox12.Text = dmdl.parameter[0].ToString();
                }
                else
                {
                    comboBox12.Enabled = false;
                    comboBox12.Text = "";
                }

                if(num > 1)
                {
                    comboBox11.Enabled = true;
                    comboBox11.Text = dmdl.parameter[1].ToString();
                }
                else
                {
                    comboBox11.Enabled = false;
                    comboBox11.Text = "";
                }

                if(num > 2)
                {
                    comboBox10.Enabled = true;
                    comboBox10.Text = dmdl.parameter[2].ToString();
                }
                else
                {
                    comboBox10.Enabled = false;
                    comboBox10.Text = "";
                }

                if(num > 3)
                {
                    comboBox9.Enabled = true;
                    comboBox9.Text = dmdl.parameter[3].ToString();
                }
                else
                {
                    comboBox9.Enabled = false;
                    comboBox9.Text = "";
                }

                if(num > 4)
                {
                    comboBox8.Enabled = true;
                    comboBox8.Text = dmdl.parameter[4].ToString();
                }
                else
                {
                    comboBox8.Enabled = false;
                    comboBox8.Text = "";
                }

                if(num > 5)
                {
                    comboBox7.Enabled = true;
                    comboBox7.Text = dmdl.parameter[5].ToString();
                }
                else
                {
                    comboBox7.Enabled = false;
                    comboBox7.Text = "";
                }
            }
        }

        /// <summary>
        /// Shared by all twelve parameter boxes: a typed character other than a digit or backspace
        /// (character code 8) is marked handled, so the box never receives it.
        /// </summary>
        private void comboBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar!=8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Escape closes the form like Cancel. The designer sets KeyPreview, so the form sees the
        /// key even when a child control has focus.
        /// </summary>
        private void DocMacroForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == (System.Windows.Forms.Keys.Escape))
            {
                this.Close();
            }
        }
    }
}
