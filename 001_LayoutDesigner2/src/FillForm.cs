using System;
using System.Drawing;
using System.Windows.Forms;

namespace LayoutDesigner2
{
    /// <summary>
    /// 塗り潰しの作成・変更。GlobalData.EditInfo.fill が "" なら新規(位置とサイズは MouseUI.rect)、
    /// それ以外はその名前の塗り潰しを変更する。
    /// </summary>
    public partial class FillForm : Form
    {
        string name = "";
        int org_angle = 0;

        public FillForm()
        {
            InitializeComponent();
        }

        private void FillForm_Load(object sender, EventArgs e)
        {
            bool ja = (GlobalData.SelectLang == "ja-JP");
            Rectangle rect = GlobalData.MouseUI.rect;
            StructData.SOP_OBJECT_FILL data = new StructData.SOP_OBJECT_FILL();
            data.FillColor = DefineData.FILL_COLOR_BLACK;

            this.Text = ja ? "塗り潰し" : "Fill";
            labelName.Text = ja ? "名前" : "Name";
            labelX.Text = "X";
            labelY.Text = "Y";
            labelWidth.Text = ja ? "幅" : "Width";
            labelHeight.Text = ja ? "高さ" : "Height";
            labelAngle.Text = ja ? "角度" : "Angle";
            labelColor.Text = ja ? "色" : "Colour";
            labelCorner.Text = ja ? "角" : "Corner";
            buttonOK.Text = "OK";
            buttonCANCEL.Text = ja ? "キャンセル" : "Cancel";
            comboBoxAngle.Items.AddRange(new object[] { "0", "90", "180", "270" });
            // 並びは DefineData.FILL_COLOR_BLACK / WHITE / REVERSE の順
            comboBoxColor.Items.AddRange(ja ? new object[] { "黒", "白", "反転" } : new object[] { "Black", "White", "Reverse" });
            comboBoxCorner.Items.AddRange(ja ? new object[] { "角", "丸" } : new object[] { "Square", "Rounded" });
            textBoxX.MaxLength = 4;
            textBoxY.MaxLength = 4;
            textBoxWidth.MaxLength = 4;
            textBoxHeight.MaxLength = 4;

            name = GlobalData.EditInfo.fill;
            if (name != "")
            {
                object obj = null;
                if (EditData2.get_item_object(name, ref obj))
                {
                    StructData.StorageObjectItem item = (StructData.StorageObjectItem)obj;
                    org_angle = (int)((StructData.SOP_OBJECT_HEADER)item.header_data).ObjectAngle;
                    data = (StructData.SOP_OBJECT_FILL)item.variable_data;
                    EditData2.get_item_rect(name, ref rect);
                }
            }
            textBoxCompoName.Text = name;
            textBoxX.Text = rect.X.ToString();
            textBoxY.Text = rect.Y.ToString();
            textBoxWidth.Text = rect.Width.ToString();
            textBoxHeight.Text = rect.Height.ToString();
            comboBoxAngle.SelectedIndex = org_angle & 3;
            comboBoxColor.SelectedIndex = (data.FillColor <= DefineData.FILL_COLOR_REVERSE) ? (int)data.FillColor : 0;
            comboBoxCorner.SelectedIndex = (data.CornerType < 2) ? (int)data.CornerType : 0;
        }

        static int ToInt(string s)
        {
            int v;
            int.TryParse(s, out v);
            return v;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            int angle = comboBoxAngle.SelectedIndex;
            Rectangle rect = new Rectangle(ToInt(textBoxX.Text), ToInt(textBoxY.Text), ToInt(textBoxWidth.Text), ToInt(textBoxHeight.Text));

            if (!RectForm.RectCheck(ref rect, name, org_angle, angle))
            {
                return;
            }
            GlobalData.FillInfo.compo_name = name;
            GlobalData.FillInfo.compo_angle = angle;
            GlobalData.FillInfo.color = (uint)comboBoxColor.SelectedIndex;
            GlobalData.FillInfo.coner_type = (uint)comboBoxCorner.SelectedIndex;
            GlobalData.MouseUI.rect = rect;
            if (name == "")
            {
                EditData2.ItemAdd((uint)StructData.SOP_COMPONENT_TYPE.FILL, "");
            }
            else
            {
                EditData2.ItemChg((uint)StructData.SOP_COMPONENT_TYPE.FILL, name);
            }
            ViewData.PlotData(0);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCANCEL_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        private void FillForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
