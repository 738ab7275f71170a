using System;
using System.Drawing;
using System.Windows.Forms;

namespace LayoutDesigner2
{
    /// <summary>
    /// 矩形の作成・変更。GlobalData.EditInfo.rect が "" なら新規(位置とサイズは MouseUI.rect)、
    /// それ以外はその名前の矩形を変更する。
    /// </summary>
    public partial class RectForm : Form
    {
        string name = "";
        int org_angle = 0;

        public RectForm()
        {
            InitializeComponent();
        }

        private void RectForm_Load(object sender, EventArgs e)
        {
            bool ja = (GlobalData.SelectLang == "ja-JP");
            Rectangle rect = GlobalData.MouseUI.rect;
            StructData.SOP_OBJECT_RECTANGLE data = new StructData.SOP_OBJECT_RECTANGLE();
            data.LinwWidth = 1;

            this.Text = ja ? "矩形" : "Rectangle";
            labelName.Text = ja ? "名前" : "Name";
            labelX.Text = "X";
            labelY.Text = "Y";
            labelWidth.Text = ja ? "幅" : "Width";
            labelHeight.Text = ja ? "高さ" : "Height";
            labelAngle.Text = ja ? "角度" : "Angle";
            labelLineType.Text = ja ? "線種" : "Line type";
            labelLineWidth.Text = ja ? "線幅" : "Line width";
            labelCorner.Text = ja ? "角" : "Corner";
            buttonOK.Text = "OK";
            buttonCANCEL.Text = ja ? "キャンセル" : "Cancel";
            comboBoxAngle.Items.AddRange(new object[] { "0", "90", "180", "270" });
            comboBoxLineType.Items.AddRange(ja ? new object[] { "実線", "破線", "点線" } : new object[] { "Solid", "Dashed", "Dotted" });
            comboBoxCorner.Items.AddRange(ja ? new object[] { "角", "丸" } : new object[] { "Square", "Rounded" });
            textBoxX.MaxLength = 4;
            textBoxY.MaxLength = 4;
            textBoxWidth.MaxLength = 4;
            textBoxHeight.MaxLength = 4;
            textBoxLineWidth.MaxLength = 3;

            name = GlobalData.EditInfo.rect;
            if (name != "")
            {
                object obj = null;
                if (EditData2.get_item_object(name, ref obj))
                {
                    StructData.StorageObjectItem item = (StructData.StorageObjectItem)obj;
                    org_angle = (int)((StructData.SOP_OBJECT_HEADER)item.header_data).ObjectAngle;
                    data = (StructData.SOP_OBJECT_RECTANGLE)item.variable_data;
                    EditData2.get_item_rect(name, ref rect);
                }
            }
            textBoxCompoName.Text = name;
            textBoxX.Text = rect.X.ToString();
            textBoxY.Text = rect.Y.ToString();
            textBoxWidth.Text = rect.Width.ToString();
            textBoxHeight.Text = rect.Height.ToString();
            comboBoxAngle.SelectedIndex = org_angle & 3;
            comboBoxLineType.SelectedIndex = (data.LineType < 3) ? (int)data.LineType : 0;
            textBoxLineWidth.Text = data.LinwWidth.ToString();
            comboBoxCorner.SelectedIndex = (data.CornerType < 2) ? (int)data.CornerType : 0;
        }

        static int ToInt(string s)
        {
            int v;
            int.TryParse(s, out v);
            return v;
        }

        /// <summary>
        /// 位置・サイズのチェック(EditData2 の SizeCheck / LocateCheck と MoveCheckOther のページ内判定)。
        /// 角度を変えたときは RectRotateCheck で中心回りに回す。
        /// </summary>
        internal static bool RectCheck(ref Rectangle rect, string name, int org_angle, int angle)
        {
            if (name != "")
            {
                EditData2.RectRotateCheck(ref rect, org_angle, angle);
            }
            StructData.StorageObjectItem item = new StructData.StorageObjectItem();
            StructData.SOP_OBJECT_HEADER header = new StructData.SOP_OBJECT_HEADER();
            bool ok = EditData2.SizeCheck(rect.Width, rect.Height) && EditData2.LocateCheck(rect.X, rect.Y);
            if (ok)
            {
                header.ObjectStartX = (uint)rect.X;
                header.ObjectStartY = (uint)rect.Y;
                header.ObjectWidth = (uint)rect.Width;
                header.ObjectHeight = (uint)rect.Height;
                item.header_data = header;
                ok = EditData2.MoveCheckOther(item, 0, 0);
            }
            if (!ok)
            {
                if (GlobalData.SelectLang == "ja-JP")
                {
                    MessageBox.Show("位置またはサイズがページに収まりません。", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("The position or size does not fit on the page.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return ok;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            int angle = comboBoxAngle.SelectedIndex;
            Rectangle rect = new Rectangle(ToInt(textBoxX.Text), ToInt(textBoxY.Text), ToInt(textBoxWidth.Text), ToInt(textBoxHeight.Text));
            uint width = (uint)ToInt(textBoxLineWidth.Text);

            if (!RectCheck(ref rect, name, org_angle, angle))
            {
                return;
            }
            if (width < 1)
            {
                if (GlobalData.SelectLang == "ja-JP")
                {
                    MessageBox.Show("線幅は1以上にしてください。", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("The line width must be 1 or more.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            GlobalData.RectInfo.compo_name = name;
            GlobalData.RectInfo.compo_angle = angle;
            GlobalData.RectInfo.line_type = (uint)comboBoxLineType.SelectedIndex;
            GlobalData.RectInfo.line_width = width;
            GlobalData.RectInfo.coner_type = (uint)comboBoxCorner.SelectedIndex;
            GlobalData.MouseUI.rect = rect;
            if (name == "")
            {
                EditData2.ItemAdd((uint)StructData.SOP_COMPONENT_TYPE.RECT, "");
            }
            else
            {
                EditData2.ItemChg((uint)StructData.SOP_COMPONENT_TYPE.RECT, name);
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

        private void RectForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
