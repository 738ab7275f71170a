/*
 * Edits one line object. Form_Load fills the fields from the stored object named by
 * GlobalData.EditInfo.line, or from defaults and the MouseUI endpoints for a new line.
 * buttonOK_Click validates the fields and hands the result back through GlobalData.LineInfo,
 * MouseUI.start_point/end_point and DialogCommon.Store. Changing the angle combo rewrites the
 * endpoint boxes at once through EditData2.LineRotateCheck, and angle_old records which angle the
 * boxes currently show.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LayoutDesigner2
{
    /// <summary>
    /// 直線の設定(EditInfo.line が "" なら新規、MouseUI.start_point/end_point が端点)
    /// </summary>
    public partial class LineForm : Form
    {
        /// <summary>
        /// Working copy of the line settings, filled on load and completed with the field values on
        /// OK.
        /// </summary>
        private StructData._LineInfo info;
        //角度欄の前の値(角度を変えると端点欄を中点の回りに回す)
        private int angle_old;

        public LineForm()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            Point start = GlobalData.MouseUI.start_point;
            Point end = GlobalData.MouseUI.end_point;

            this.Text = DialogCommon.Lang("直線", "Line");
            labelName.Text = DialogCommon.Lang("名前", "Name");
            labelLineType.Text = DialogCommon.Lang("線種", "Line type");
            labelLineWidth.Text = DialogCommon.Lang("線幅", "Line width");
            labelAngle.Text = DialogCommon.Lang("角度", "Angle");
            labelStart.Text = DialogCommon.Lang("始点 X,Y", "Start X,Y");
            labelEnd.Text = DialogCommon.Lang("終点 X,Y", "End X,Y");
            buttonOK.Text = "OK";
            buttonCANCEL.Text = DialogCommon.Lang("キャンセル", "Cancel");
            // 線種(ViewData と同じ 0:実線 1:破線 2:点線)
            comboBoxLineType.Items.AddRange(GlobalData.SelectLang == "ja-JP"
                ? new object[] { "実線", "破線", "点線" } : new object[] { "Solid", "Dashed", "Dotted" });
            comboBoxAngle.Items.AddRange(DialogCommon.AngleNames);

            // New-line defaults are width 1, with line type and angle left at zero.
            info = new StructData._LineInfo();
            info.line_width = 1;
            object get_item = null;
            // Only an existing object that is found overrides the defaults; if the name is set but
            // the lookup fails, the defaults stay but compo_name still takes that name.
            if (GlobalData.EditInfo.line != "" && EditData2.get_item_object(GlobalData.EditInfo.line, ref get_item))
            {
                StructData.StorageObjectItem item = (StructData.StorageObjectItem)get_item;
                StructData.SOP_OBJECT_HEADER header = (StructData.SOP_OBJECT_HEADER)item.header_data;
                StructData.SOP_OBJECT_LINE line = (StructData.SOP_OBJECT_LINE)item.variable_data;
                info.compo_angle = (int)header.ObjectAngle;
                info.line_type = line.LineType;
                info.line_width = line.LineWidth;
                // Replaces the MouseUI endpoints with the stored ones.
                EditData2.get_item_line(GlobalData.EditInfo.line, ref start, ref end);
                textBoxCompoName.Text = header.ObjectName;
            }
            info.compo_name = GlobalData.EditInfo.line;

            // A stored type beyond the list falls back to entry 0, so with three entries a stored
            // 3 shows as the first.
            comboBoxLineType.SelectedIndex = (info.line_type < comboBoxLineType.Items.Count) ? (int)info.line_type : 0;
            textBoxLineWidth.Text = info.line_width.ToString();
            SetPoints(start, end);
            // The mask keeps the index within 0 to 3, so a stored 5 becomes 1. angle_old is set
            // first so that the SelectedIndexChanged raised by the next line sees no change and
            // does not rotate the loaded points.
            angle_old = info.compo_angle & 3;
            comboBoxAngle.SelectedIndex = angle_old;
        }

        private void SetPoints(Point start, Point end)
        {
            textBoxStartX.Text = start.X.ToString();
            textBoxStartY.Text = start.Y.ToString();
            textBoxEndX.Text = end.X.ToString();
            textBoxEndY.Text = end.Y.ToString();
        }

        private void comboBoxAngle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The rotation works on whatever the boxes hold now, including values the user typed.
            Point start = new Point(DialogCommon.ToInt(textBoxStartX), DialogCommon.ToInt(textBoxStartY));
            Point end = new Point(DialogCommon.ToInt(textBoxEndX), DialogCommon.ToInt(textBoxEndY));

            // After rotating, angle_old follows the selection so a later change rotates from this
            // angle, not from the loaded one.
            if (angle_old != comboBoxAngle.SelectedIndex)
            {
                EditData2.LineRotateCheck(ref start, ref end, angle_old, comboBoxAngle.SelectedIndex);
                angle_old = comboBoxAngle.SelectedIndex;
                SetPoints(start, end);
            }
        }

        // 端点は用紙内(MainForm のﾄﾞﾗｯｸﾞ、MoveMultiObject と同じ)
        private static bool PointCheck(Point p)
        {
            // Upper bounds are exclusive: with PageWidth 400, X 399 passes and X 400 fails.
            return (p.X >= 0) && (p.Y >= 0) && (p.X < GlobalData.HeaderInfo.PageWidth) && (p.Y < GlobalData.HeaderInfo.PageHeight);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Point start = new Point(DialogCommon.ToInt(textBoxStartX), DialogCommon.ToInt(textBoxStartY));
            Point end = new Point(DialogCommon.ToInt(textBoxEndX), DialogCommon.ToInt(textBoxEndY));
            int width = DialogCommon.ToInt(textBoxLineWidth);

            // Checks run in order: width, page range, then size. The first failure shows its
            // message and leaves the dialog open with nothing stored.
            if (width < 1)
            {
                DialogCommon.ShowError("線幅は1以上です。", "The line width must be 1 or more.");
                return;
            }
            if (!PointCheck(start) || !PointCheck(end))
            {
                DialogCommon.ShowError("位置が用紙の範囲外です。", "The position is outside the page.");
                return;
            }
            // Extents are inclusive, so identical endpoints such as (10,10) to (10,10) give 1 by
            // 1; the message treats a rejected size as coinciding points.
            if (!EditData2.LineSizeCheck(Math.Abs(end.X - start.X) + 1, Math.Abs(end.Y - start.Y) + 1))
            {
                DialogCommon.ShowError("始点と終点が同じです。", "The start and end points are the same.");
                return;
            }

            info.compo_angle = comboBoxAngle.SelectedIndex;
            info.line_type = (uint)comboBoxLineType.SelectedIndex;
            info.line_width = (uint)width;
            // Results are written to GlobalData before Store, which receives only the form, the
            // component type and the name.
            GlobalData.LineInfo = info;
            GlobalData.MouseUI.start_point = start;
            GlobalData.MouseUI.end_point = end;
            DialogCommon.Store(this, StructData.SOP_COMPONENT_TYPE.LINE, GlobalData.EditInfo.line);
        }
    }
}
