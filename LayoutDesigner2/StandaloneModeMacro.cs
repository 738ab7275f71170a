/*
 * Edits up to three slots of printer command lists, each a list of entries picked from the catalog
 * in GlobalData.StandaloneModeMacro, and sends the chosen slot to a printer as one byte stream.
 * listBoxRight shows the catalog and listBoxLeft shows the current slot's entries. listBoxLeft
 * stays parallel to sort_list for the slot chosen in comboBoxSelectNo, so every add, change,
 * delete and move updates both at the same index. The parameter, text and quantity boxes are one
 * shared editing area: a catalog selection fills them with defaults, an entry selection fills them
 * with that entry's values, and the add and change buttons read them back. param_change_flag lets
 * code change a list selection without that refill running. Load fills the printer and catalog
 * lists and selects slot 0 before the saved file is read, so the view handlers always find a slot
 * selected.
 */
using System;
using System.Collections;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LayoutDesigner2;

namespace LayoutDesigner2
{
    public partial class StandaloneModeMacro : Form
    {
        /// <summary>
        /// Catalog indices of the three entry kinds that carry text. They are compared with an
        /// entry's src, or with the catalog index being added, to choose the text box that feeds
        /// the entry and the framing its text gets when sent.
        /// </summary>
        private const int QR_CMD = 15;
        private const int STRVAL_CMD = 20;
        private const int BUZZER_CMD = 22;

        /// <summary>
        /// One ArrayList of _StdDocMacroDestList per slot, in send order; select_display_str holds
        /// each slot's display text, kept in step with textBoxDisplayText.
        /// </summary>
        ArrayList[] sort_list = new ArrayList[3];
        string[] select_display_str = new string[3];
        /// <summary>
        /// When false, the next selection-change handler of either list box skips its refresh and
        /// then sets the flag back to true, so one cleared flag silences exactly one handled event.
        /// </summary>
        bool param_change_flag = true;    //onselect event control

        public StandaloneModeMacro()
        {
            InitializeComponent();

            // Every slot starts with empty text and an empty list, so view_screen and the add path
            // never index a null slot before a file is loaded.
            for (int i = 0; i < 3; i++)
            {
                select_display_str[i] = "";
                sort_list[i] = new ArrayList();
            }
        }

        /// <summary>
        /// Encodes every entry of the current slot, repeated quant times, as its hex code bytes, an
        /// optional slot byte, its first num parameters and its framed text. For example, code
        /// "1C2F" in slot index 2 with one parameter 5 and quant 2 gives 1C 2F 03 05 1C 2F 03 05,
        /// so length is 8.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            int i;
            int length;
            int j;
            // 8192-byte work buffer, grown before a repetition that might not fit; length counts the
            // bytes written, and only the first length bytes are sent.
            byte[] iotemp = new byte[8192];
            int slotNo = int.Parse(comboBoxSelectNo.Text);
            // slotNo is parsed from the slot's displayed text and goes to the printer, while slotIndex
            // is its position and picks the entry list and the slot byte below.
            int slotIndex = comboBoxSelectNo.SelectedIndex;
            byte[] textBytes = null;

            // Nothing is encoded or sent when the printer check fails.
            if (!PrintData.PrinterCheck()) return;

            length = 0;
            // Entries are encoded in list order, so the order shown in listBoxLeft is the order
            // sent.
            for (i = 0; i < sort_list[slotIndex].Count; i++)
            {
                StructData._StdDocMacroDestList tmpStdMacroDest = (StructData._StdDocMacroDestList)sort_list[slotIndex][i];
                // The catalog's code string is read two characters at a time as hex, so "1C2F"
                // yields the bytes 0x1C and 0x2F.
                string cmd = GlobalData.StandaloneModeMacro[tmpStdMacroDest.src].code;
                if (tmpStdMacroDest.str != null && tmpStdMacroDest.str != "")
                {
                    // textBytes is set only when this entry has text; the framing below checks the same
                    // condition, so a value left from an earlier entry is never written. ASCII
                    // encoding turns each non-ASCII character into '?'.
                    textBytes = System.Text.Encoding.ASCII.GetBytes(tmpStdMacroDest.str);
                }

                for (j = 0; j < tmpStdMacroDest.quant; j++)
                {
                    // Code, slot byte, parameters, the text and its framing (at most 3 bytes).
                    int need = cmd.Length / 2 + 1 + tmpStdMacroDest.num + ((textBytes != null) ? textBytes.Length : 0) + 3;
                    // Growing to double the size plus need always leaves room for this repetition.
                    // For example, length 8000 and need 300 exceed 8192, so the buffer becomes
                    // 16384 + 300 = 16684 bytes.
                    if (length + need > iotemp.Length)
                    {
                        Array.Resize(ref iotemp, iotemp.Length * 2 + need);
                    }
                    for (int k = 0; k < cmd.Length; k = k + 2)
                    {
                        string tmpstr = cmd.Substring(k, 2);
                        iotemp[length++] = (byte)int.Parse(tmpstr, System.Globalization.NumberStyles.HexNumber);
                    }

                    // Only the "1C2F" command gets an extra slot byte after its code: slots 0 and
                    // 1 send their own index, slot 2 sends 3, so the byte is not simply slotIndex.
                    if (cmd == "1C2F")
                    {
                        if (slotIndex < 2)
                        {
                            iotemp[length++] = (byte)(slotIndex);
                        }
                        else
                        {
                            iotemp[length++] = 3;
                        }
                    }

                    for (int k = 0; k < tmpStdMacroDest.num; k++)
                    {
                        // The cast keeps the low 8 bits of the value; get_param already caps typed
                        // values at 255, so values from the boxes fit as they are.
                        iotemp[length++] = (byte)tmpStdMacroDest.parameter[k];
                    }

                    if (tmpStdMacroDest.str != null && tmpStdMacroDest.str != "")
                    {
                        // Text of the QR kind is sent after two zero bytes and ends with a zero
                        // byte, so "AB" becomes 00 00 41 42 00.
                        if (tmpStdMacroDest.src == QR_CMD)
                        {
                            if (textBytes != null)
                            {
                                iotemp[length++] = 0;
                                iotemp[length++] = 0;

                                for (int k = 0; k < textBytes.Length; k++)
                                {
                                    iotemp[length++] = textBytes[k];
                                }
                                iotemp[length++] = 0;
                            }
                        }
                        else if (tmpStdMacroDest.src == STRVAL_CMD)
                        {
                            // Text of the STRVAL kind is followed by a single zero byte.
                            if (textBytes != null)
                            {
                                for (int k = 0; k < textBytes.Length; k++)
                                {
                                    iotemp[length++] = textBytes[k];
                                }
                                iotemp[length++] = 0;
                            }
                        }
                        else if (tmpStdMacroDest.src == BUZZER_CMD)
                        {
                            // Text of the BUZZER kind ends with 0x03 rather than zero.
                            if (textBytes != null)
                            {
                                for (int k = 0; k < textBytes.Length; k++)
                                {
                                    iotemp[length++] = textBytes[k];
                                }
                                iotemp[length++] = 0x03;
                            }
                        }
                    }
                }
            }

            // The printer name is read from the combo box item at the time of the click, and
            // slotNo, the slot's display text and the initial value go along with the encoded
            // bytes.
            PrintData.SendStandaloneModeMacroToPrinter(comboBox_printer_name.Items[comboBox_printer_name.SelectedIndex].ToString(), slotNo, textBoxDisplayText.Text, textBox_initial_value.Text, iotemp, length);
        }

        private void buttonCANCEL_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Appends one entry to slot sel, adding both its display line to listBoxLeft and its data
        /// to sort_list[sel]. Callers pass the shown slot, because the line goes to the visible
        /// list whatever sel is. For a catalog command "CMD" with num 2, parameters 3 and 7 and
        /// quant 4, the line reads "CMD,3,7 x 4".
        /// </summary>
        private void edit_add(int sel, int cmd_type, int[] para, int quant)
        {
            int tmp = cmd_type;
            int tmpnum = GlobalData.StandaloneModeMacro[tmp].num;
            string cmd_list = GlobalData.StandaloneModeMacro[tmp].command;

            // A slot holds at most 256 entries; at that count the click adds nothing and shows no
            // message.
            if ((sort_list[sel]).Count < 256) //256 count max
            {
                for (int i = 0; i < 6; i++) //parameter add
                {
                    if (tmpnum > i)
                    {
                        cmd_list = cmd_list + "," + para[i].ToString();
                    }
                }

                // Kinds that carry text take it from textBox_qrdata for QR and from textBox_vrdata
                // for the other two, both in the display line and in the stored entry.
                if (tmp == QR_CMD)
                {
                    cmd_list = cmd_list + "," + textBox_qrdata.Text;
                }
                else if ((tmp == STRVAL_CMD)|| (tmp == BUZZER_CMD))
                {
                    cmd_list = cmd_list + "," + textBox_vrdata.Text;
                }

                cmd_list = cmd_list + " x " + quant.ToString();

                listBoxLeft.Items.Add(cmd_list);      //screen add

                if (tmp == QR_CMD)
                {
                    // All six parameters are passed even when num is smaller; only the first num
                    // are shown and sent.
                    StructData._StdDocMacroDestList tmpList = new StructData._StdDocMacroDestList(tmp, tmpnum, para[0], para[1], para[2], para[3], para[4], para[5], textBox_qrdata.Text, quant);
                    sort_list[sel].Add(tmpList);
                }
                else if (tmp == STRVAL_CMD)
                {
                    StructData._StdDocMacroDestList tmpList = new StructData._StdDocMacroDestList(tmp, tmpnum, para[0], para[1], para[2], para[3], para[4], para[5], textBox_vrdata.Text, quant);
                    sort_list[sel].Add(tmpList);
                }
                else if (tmp == BUZZER_CMD)
                {
                    StructData._StdDocMacroDestList tmpList = new StructData._StdDocMacroDestList(tmp, tmpnum, para[0], para[1], para[2], para[3], para[4], para[5], textBox_vrdata.Text, quant);
                    sort_list[sel].Add(tmpList);
                }
                else
                {
                    // Every kind that carries no text is stored with an empty string, which the
                    // send and display code treat as having no text.
                    StructData._StdDocMacroDestList tmpList = new StructData._StdDocMacroDestList(tmp, tmpnum, para[0], para[1], para[2], para[3], para[4], para[5], "", quant);
                    sort_list[sel].Add(tmpList);
                }
            }

            debug_out();
        }

        /// <summary>
        /// Reads the six parameter boxes into para. An empty box gives 0 and a value above 255
        /// gives 255; enabled boxes then show the value that was kept, so "300" is replaced by
        /// "255" and an empty box shows "0". The KeyPress filter and a MaxLength of 3 keep typed
        /// values between 0 and 999 before the cap.
        /// </summary>
        private void get_param(ref int[] para)
        {
            if (textBox_param1.Text != "")
            {

                para[0] = int.Parse(textBox_param1.Text);
                if (para[0] > 255)
                {
                    para[0] = 255;
                }
            }
            else
            {
                para[0] = 0;
            }

            if (textBox_param1.Enabled)
            {
                textBox_param1.Text = para[0].ToString();
            }

            if (textBox_param2.Text != "")
            {
                para[1] = int.Parse(textBox_param2.Text);
                if (para[1] > 255)
                {
                    para[1] = 255;
                }
            }
            else
            {
                para[1] = 0;
            }

            if (textBox_param2.Enabled)
            {
                textBox_param2.Text = para[1].ToString();
            }

            if (textBox_param3.Text != "")
            {
                para[2] = int.Parse(textBox_param3.Text);
                if (para[2] > 255)
                {
                    para[2] = 255;
                }
            }
            else
            {
                para[2] = 0;
            }

            if (textBox_param3.Enabled)
            {
                textBox_param3.Text = para[2].ToString();
            }

            if (textBox_param4.Text != "")
            {
                para[3] = int.Parse(textBox_param4.Text);
                if (para[3] > 255)
                {
                    para[3] = 255;
                }
            }
            else
            {
                para[3] = 0;
            }

            if (textBox_param4.Enabled)
            {
                textBox_param4.Text = para[3].ToString();
            }

            if (textBox_param5.Text != "")
            {
                para[4] = int.Parse(textBox_param5.Text);
                if (para[4] > 255)
                {
                    para[4] = 255;
                }
            }
            else
            {
                para[4] = 0;
            }

            if (textBox_param5.Enabled)
            {
                textBox_param5.Text = para[4].ToString();
            }

            if (textBox_param6.Text != "")
            {
                para[5] = int.Parse(textBox_param6.Text);
                if (para[5] > 255)
                {
                    para[5] = 255;
                }
            }
            else
            {
                para[5] = 0;
            }

            if (textBox_param6.Enabled)
            {
                textBox_param6.Text = para[5].ToString();
            }
        }

        /// <summary>
        /// Shared KeyPress handler for the quantity, parameter and initial value boxes. Marking any
        /// key other than a digit or backspace (0x08) as handled keeps it out of the box.
        /// </summary>
        private void comboBox_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// With select true, fills the boxes with the defaults of the catalog row selected in
        /// listBoxRight; cmd_type only chooses which text box receives the default text. With
        /// select false, fills them from the entry selected in listBoxLeft, or does nothing when no
        /// entry is selected. In both modes only the first num parameter boxes are enabled, and the
        /// others are disabled and cleared so get_param reads them as 0.
        /// </summary>
        private void param_view_update(int cmd_type, bool select)
        {
            if (select)    //right click
            {
                int num = GlobalData.StandaloneModeMacro[listBoxRight.SelectedIndex].num;

                if (num > 0)
                {
                    textBox_param1.Enabled = true;
                    textBox_param1.Text = GlobalData.StandaloneModeMacro[listBoxRight.SelectedIndex].parameter[0].ToString();
                }
                else
                {
                    textBox_param1.Enabled = false;
                    textBox_param1.Text = "";
                }

                if (num > 1)
                {
                    textBox_param2.Enabled = true;
                    textBox_param2.Text = GlobalData.StandaloneModeMacro[listBoxRight.SelectedIndex].parameter[1].ToString();
                }
                else
                {
                    textBox_param2.Enabled = false;
                    textBox_param2.Text = "";
                }

                if (num > 2)
                {
                    textBox_param3.Enabled = true;
                    textBox_param3.Text = GlobalData.StandaloneModeMacro[listBoxRight.SelectedIndex].parameter[2].ToString();
                }
                else
                {
                    textBox_param3.Enabled = false;
                    textBox_param3.Text = "";
                }

                if (num > 3)
                {
                    textBox_param4.Enabled = true;
                    textBox_param4.Text = GlobalData.StandaloneModeMacro[listBoxRight.SelectedIndex].parameter[3].ToString();
                }
                else
                {
                    textBox_param4.Enabled = false;
                    textBox_param4.Text = "";
                }

                if (num > 4)
                {
                    textBox_param5.Enabled = true;
                    textBox_param5.Text = GlobalData.StandaloneModeMacro[listBoxRight.SelectedIndex].parameter[4].ToString();
                }
                else
                {
                    textBox_param5.Enabled = false;
                    textBox_param5.Text = "";
                }

                if (num > 5)
                {
                    textBox_param6.Enabled = true;
                    textBox_param6.Text = GlobalData.StandaloneModeMacro[listBoxRight.SelectedIndex].parameter[5].ToString();
                }
                else
                {
                    textBox_param6.Enabled = false;
                    textBox_param6.Text = "";
                }

                // The text boxes are left as they are for catalog rows that carry no text.
                if (cmd_type == QR_CMD)
                {
                    textBox_qrdata.Text = GlobalData.StandaloneModeMacro[listBoxRight.SelectedIndex].str;
                    return;
                }
                else if (cmd_type == STRVAL_CMD)
                {
                    textBox_vrdata.Text = GlobalData.StandaloneModeMacro[listBoxRight.SelectedIndex].str;
                    return;
                }
                else if (cmd_type == BUZZER_CMD)
                {
                    textBox_vrdata.Text = GlobalData.StandaloneModeMacro[listBoxRight.SelectedIndex].str;
                    return;
                }
            }
            else
            {   //left click
                int sel = comboBoxSelectNo.SelectedIndex;
                int left_sel = listBoxLeft.SelectedIndex;

                if (listBoxLeft.SelectedIndex != -1)
                {
                    // Left mode ignores cmd_type and reads the entry at the same index in the
                    // current slot's list, which relies on listBoxLeft and sort_list staying
                    // parallel.
                    StructData._StdDocMacroDestList entry = (StructData._StdDocMacroDestList)(sort_list[sel][left_sel]);
                    int num = entry.num;
                    int type = entry.src;

                    if (num > 0)
                    {
                        textBox_param1.Enabled = true;
                        textBox_param1.Text = entry.parameter[0].ToString();
                    }
                    else
                    {
                        textBox_param1.Enabled = false;
                        textBox_param1.Text = "";
                    }
                    if (num > 1)
                    {
                        textBox_param2.Enabled = true;
                        textBox_param2.Text = entry.parameter[1].ToString();
                    }
                    else
                    {
                        textBox_param2.Enabled = false;
                        textBox_param2.Text = "";
                    }
                    if (num > 2)
                    {
                        textBox_param3.Enabled = true;
                        textBox_param3.Text = entry.parameter[2].ToString();
                    }
                    else
                    {
                        textBox_param3.Enabled = false;
                        textBox_param3.Text = "";
                    }
                    if (num > 3)
                    {
                        textBox_param4.Enabled = true;
                        textBox_param4.Text = entry.parameter[3].ToString();
                    }
                    else
                    {
                        textBox_param4.Enabled = false;
                        textBox_param4.Text = "";
                    }
                    if (num > 4)
                    {
                        textBox_param5.Enabled = true;
                        textBox_param5.Text = entry.parameter[4].ToString();
                    }
                    else
                    {
                        textBox_param5.Enabled = false;
                        textBox_param5.Text = "";
                    }
                    if (num > 5)
                    {
                        textBox_param6.Enabled = true;
                        textBox_param6.Text = entry.parameter[5].ToString();
                    }
                    else
                    {
                        textBox_param6.Enabled = false;
                        textBox_param6.Text = "";
                    }
                    if (type == QR_CMD)
                    {
                        textBox_qrdata.Text = entry.str;
                    }
                    else if (type == STRVAL_CMD)
                    {
                        textBox_vrdata.Text = entry.str;
                    }
                    else if (type == BUZZER_CMD)
                    {
                        textBox_vrdata.Text = entry.str;
                    }

                    // Selecting the entry's catalog row raises listBoxRight's handler. With the
                    // flag false, that handler skips reloading the catalog defaults, which would
                    // overwrite the values just shown, and then sets the flag back to true.
                    param_change_flag = false;
                    listBoxRight.SelectedIndex = type;
                    textBox_quant.Text = entry.quant.ToString();
                }
            }
        }

        /// <summary>
        /// Adds the catalog row selected in listBoxRight to the current slot, using the parameters,
        /// text and quantity in the boxes. A quantity that is not a number or lies outside 1..256
        /// becomes 1, so "", "0" and "500" all give 1, and the box is rewritten with the value
        /// used.
        /// </summary>
        private void buttonStartAdd_Click(object sender, EventArgs e)
        {
            int[] para = new int[6];             
            int sel = comboBoxSelectNo.SelectedIndex;

            int quant;

            try
            {
                quant = int.Parse(textBox_quant.Text);
                if (quant < 1 || quant > 256)
                {
                    quant = 1;
                }
            }
            catch
            {
                quant = 1;
            }

            textBox_quant.Text = quant.ToString();

            get_param(ref para);
            edit_add(sel, listBoxRight.SelectedIndex, para, quant);
        }

        /// <summary>
        /// Replaces the selected entry. Its kind and parameter count stay as they were, whatever
        /// row listBoxRight shows, while its parameters, text and quantity come from the boxes.
        /// </summary>
        private void buttonStartChg_Click(object sender, EventArgs e)
        {
            int[] para = new int[6];             

            int sel = comboBoxSelectNo.SelectedIndex;
            int left_sel;
            int quant = 1;

            string cmd_list;
            string strDisplay = "";

            if (listBoxLeft.SelectedIndex == -1)
            {
                return;
            }

            left_sel = listBoxLeft.SelectedIndex;
            // The quantity follows the same rule as adding: outside 1..256, or not a number, gives 1.
            try
            {
                quant = int.Parse(textBox_quant.Text);
                if (quant < 1 || quant > 256)
                {
                    quant = 1;
                }
            }
            catch
            {
                quant = 1;
            }
            textBox_quant.Text = quant.ToString();

            StructData._StdDocMacroDestList tmpList = (StructData._StdDocMacroDestList)(sort_list[sel][left_sel]);
            StructData._StdDocMacroDestList tempDestlst = new StructData._StdDocMacroDestList();

            get_param(ref para);

            // The display line is rebuilt in the same form edit_add uses, from the entry's own
            // catalog row.
            cmd_list = GlobalData.StandaloneModeMacro[tmpList.src].command;

            if (tmpList.src == QR_CMD)
            {
                strDisplay = textBox_qrdata.Text;
            }
            else if (tmpList.src == STRVAL_CMD)
            {
                strDisplay = textBox_vrdata.Text;
            }
            else if (tmpList.src == BUZZER_CMD)
            {
                strDisplay = textBox_vrdata.Text;
            }

            for (int i = 0; i < 6; i++)
            {
                if (i < tmpList.num)
                {
                    cmd_list = cmd_list + "," + para[i].ToString();
                }
            }

            if ((tmpList.src == QR_CMD)|| (tmpList.src == STRVAL_CMD)|| (tmpList.src == BUZZER_CMD))
            {
                cmd_list = cmd_list + "," + strDisplay;
            }

            cmd_list = cmd_list + " x " + quant.ToString();

            // If replacing the line raises listBoxLeft's selection event, the false flag makes the
            // handler skip its refresh, which would otherwise load the old entry from sort_list
            // before sort_list is updated below.
            param_change_flag = false;
            listBoxLeft.Items[left_sel] = cmd_list;
            param_change_flag = true;

            //renew sort_list
            tempDestlst.num = tmpList.num;
            // A new entry replaces the old one, and it takes this click's newly made para array as
            // its parameters.
            tempDestlst.src = tmpList.src;
            tempDestlst.parameter = para;
            tempDestlst.str = strDisplay;
            tempDestlst.quant = quant;

            sort_list[sel][left_sel] = tempDestlst;
            // Reloads the boxes from the stored entry and reselects its catalog row, so the view
            // shows the values that were kept, such as capped parameters.
            param_view_update(listBoxLeft.SelectedIndex, false);
            param_change_flag = true;
            debug_out();
        }

        /// <summary>
        /// Removes the same index from the display list and from sort_list so the two stay
        /// parallel; nothing happens when no entry is selected.
        /// </summary>
        private void buttonStartDel_Click(object sender, EventArgs e)
        {
            int sel = comboBoxSelectNo.SelectedIndex;

            if (listBoxLeft.SelectedIndex == -1)
            {
                return;
            }

            int tmp
                = listBoxLeft.SelectedIndex;

            listBoxLeft.Items.RemoveAt(tmp);
            sort_list[sel].RemoveAt(tmp);
        }

        /// <summary>
        /// Swaps the selected entry with the one above it in both lists; the top entry, or no
        /// selection (index -1), is left in place.
        /// </summary>
        private void buttonStartUp_Click(object sender, EventArgs e)
        {
            int j = listBoxLeft.SelectedIndex;
            int sel = comboBoxSelectNo.SelectedIndex;

            object tmp;

            if (j > 0)
            {
                int k = j - 1;  //one up
                tmp = listBoxLeft.Items[k];
                listBoxLeft.Items[k] = listBoxLeft.Items[j];
                listBoxLeft.Items[j] = tmp;

                tmp = sort_list[sel][k];
                sort_list[sel][k] = sort_list[sel][j];
                sort_list[sel][j] = tmp;
                // The selection moves after both swaps, so its handler shows the moved entry.
                listBoxLeft.SelectedIndex = k;
            }
        }

        /// <summary>
        /// Mirrors the move-up handler with the entry below; the bounds check stops at the last
        /// entry and at no selection.
        /// </summary>
        private void buttonStartDown_Click(object sender, EventArgs e)
        {
            int j = listBoxLeft.SelectedIndex;
            int sel = comboBoxSelectNo.SelectedIndex;

            object tmp;

            if (j > -1 && j < listBoxLeft.Items.Count - 1)
            {
                int k = j + 1;  //one down
                tmp = listBoxLeft.Items[k];
                listBoxLeft.Items[k] = listBoxLeft.Items[j];
                listBoxLeft.Items[j] = tmp;

                tmp = sort_list[sel][k];
                sort_list[sel][k] = sort_list[sel][j];
                sort_list[sel][j] = tmp;
                // The selection moves after both swaps, so its handler shows the moved entry.
                listBoxLeft.SelectedIndex = k;
            }
        }

        private void comboBoxSelectNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            view_screen();
        }

        /// <summary>
        /// Rebuilds listBoxLeft and the display text from the chosen slot, so switching slots shows
        /// that slot's stored entries. Text is appended to a line only when it is non-empty, and
        /// each line ends with " x " and the quantity. Setting the display text raises TextChanged,
        /// which stores the same value back into the same slot.
        /// </summary>
        private void view_screen()
        {
            int index = comboBoxSelectNo.SelectedIndex;

            if (index != -1)
            {
                listBoxLeft.Items.Clear();
                textBoxDisplayText.Text = select_display_str[index];

                for (int i = 0; i < sort_list[index].Count; i++)
                {
                    int j;
                    StructData._StdDocMacroDestList tmpList = (StructData._StdDocMacroDestList)(sort_list[index][i]);

                    string tmpCommand = GlobalData.StandaloneModeMacro[tmpList.src].command;

                    for (j = 0; j < tmpList.num; j++)
                    {
                        tmpCommand = tmpCommand + "," + tmpList.parameter[j].ToString();
                    }

                    if (tmpList.str != null && tmpList.str != "")
                    {
                        tmpCommand = tmpCommand + "," + tmpList.str;
                    }

                    tmpCommand = tmpCommand + " x " + tmpList.quant.ToString();

                    listBoxLeft.Items.Add(tmpCommand);
                }
            }
        }

        private void debug_out()
        {
            int top = comboBoxSelectNo.SelectedIndex;
            StructData._StdDocMacroDestList tmp;

            for (int i = 0; i < sort_list[top].Count; i++)
            {
                tmp = (StructData._StdDocMacroDestList)(sort_list[top][i]);
            }
        }

        private void StandaloneModeMacro_Load(object sender, EventArgs e)
        {
            int i;
            string initial_value = "";

            // Three digits with the digit-only key filter keep typed parameters between 0 and 999,
            // and get_param caps them at 255.
            textBox_param1.MaxLength = 3;
            textBox_param2.MaxLength = 3;
            textBox_param3.MaxLength = 3;
            textBox_param4.MaxLength = 3;
            textBox_param5.MaxLength = 3;
            textBox_param6.MaxLength = 3;

            this.Width = 693;
            this.Height = 479;

            //printer list
            comboBox_printer_name.Items.Clear();
            // Only installed printers whose names contain the given marker are offered.
            foreach (string tName in PrinterSettings.InstalledPrinters)
            {
                if (tName.Contains("VELNERIX"))
                {
                    comboBox_printer_name.Items.Add(tName);
                }
            }

            // Preselects the printer named in GlobalData.UsePrinterName; i equals the item count
            // only when no name matched.
            i = 0;
            while (i < comboBox_printer_name.Items.Count)
            {
                if (GlobalData.UsePrinterName == comboBox_printer_name.Items[i].ToString())
                {
                    comboBox_printer_name.SelectedIndex = i;
                    break;
                }
                i++;
            }

            // Falling back to the first printer raises the selection handler, which stores that
            // name as GlobalData.UsePrinterName. With no matching printer nothing is selected.
            if (comboBox_printer_name.Items.Count > 0 && i == comboBox_printer_name.Items.Count)
            {
                comboBox_printer_name.SelectedIndex = 0;
            }

            //dialog add
            textBoxDisplayText.Text = "";

            // Catalog titles are Japanese for "ja-JP" and English otherwise; both arrays share the
            // same indices, so a row index means the same command in either language.
            for (i = 0; i < GlobalData.StandaloneModeMacro.Length; i++)
            {
                if (GlobalData.SelectLang == "ja-JP")
                {
                    listBoxRight.Items.Add(GlobalData.StandaloneModeMacro[i].title);
                }
                else
                {
                    listBoxRight.Items.Add(GlobalData.StandaloneModeMacro_eng[i].title);
                }
            }

            // Selecting catalog row 0 fills the boxes with its defaults, and selecting slot 0
            // raises view_screen; both must happen before the file load below.
            listBoxRight.SelectedIndex = 0;
            comboBoxSelectNo.SelectedIndex = 0;

            // Setting the slot to 0 again raises no event when it is already 0, so view_screen is
            // called directly to show the loaded entries.
            if (FileData.StandaloneMacroFileLoad(DefineData.STANDALONE_MACRO_NAME, ref sort_list, ref select_display_str, ref initial_value))
            {
                textBox_initial_value.Text = initial_value;
                comboBoxSelectNo.SelectedIndex = 0;
                view_screen();
            }
        }

        private void listBoxStartRight_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (param_change_flag)
            {
                param_view_update(listBoxRight.SelectedIndex, true);
            }

            param_change_flag = true;
        }

        private void listBoxStartLeft_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (param_change_flag)
            {
                param_view_update(listBoxLeft.SelectedIndex, false);
            }

            param_change_flag = true;
        }

        /// <summary>
        /// Stores the chosen printer name globally; Load looks this name up to preselect the same
        /// printer the next time.
        /// </summary>
        private void comboBox_printer_name_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalData.UsePrinterName = comboBox_printer_name.Items[comboBox_printer_name.SelectedIndex].ToString();
        }

        /// <summary>
        /// Writes all three slots, their display texts and the initial value to the one fixed file
        /// name; on failure it shows an error in the selected language and the form keeps its data.
        /// </summary>
        private void buttonSAVE_Click(object sender, EventArgs e)
        {
            string initial_value = textBox_initial_value.Text;

            if (!FileData.StandaloneMacroFileSave(DefineData.STANDALONE_MACRO_NAME, sort_list, select_display_str, initial_value))
            {
                if (GlobalData.SelectLang == "ja-JP")
                {
                    MessageBox.Show("ファイルの書き込みに失敗しました。", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("File writing failed.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Only a successful load updates the initial value box and shows slot 0 again; after a
        /// failure the form refreshes nothing.
        /// </summary>
        private void buttonLOAD_Click(object sender, EventArgs e)
        {
            string initial_value = "";

            if (FileData.StandaloneMacroFileLoad(DefineData.STANDALONE_MACRO_NAME, ref sort_list, ref select_display_str, ref initial_value))
            {
                textBox_initial_value.Text = initial_value;
                comboBoxSelectNo.SelectedIndex = 0;
                view_screen();
            }
        }

        /// <summary>
        /// Each edit is stored under the slot selected at that moment, so every slot keeps its own
        /// display text across slot switches.
        /// </summary>
        private void textBoxDisplayText_TextChanged(object sender, EventArgs e)
        {
            int index = comboBoxSelectNo.SelectedIndex;
            select_display_str[index] = textBoxDisplayText.Text;
        }
    }
}
