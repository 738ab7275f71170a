/*
 * Helpers shared by the object dialogs: text chosen by GlobalData.SelectLang, key filters for
 * number boxes, reading and writing X, Y, width and height boxes as a Rectangle, page bounds
 * checks, and the final add or change step. The rectangle helpers fit together: GetRect reads the
 * boxes, RectCheck validates the result, RotateRect rewrites the boxes when the angle changes, and
 * Store commits through EditData2, redraws the edit view and closes the form with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LayoutDesigner2
{
    /// <summary>
    /// ｵﾌﾞｼﾞｪｸﾄﾀﾞｲｱﾛｸﾞ共通(ｴﾗｰ表示、数値入力、位置ｻｲｽﾞﾁｪｯｸ、登録)
    /// </summary>
    internal static class DialogCommon
    {
        //回転角度(DefineData.OBJECT_ANGLE0..270 の順)
        public static readonly string[] AngleNames = { "0", "90", "180", "270" };

        /// <summary>
        /// Both messages use the same "ERROR" caption; only the body text follows the language.
        /// </summary>
        public static void ShowError(string ja, string en)
        {
            if (GlobalData.SelectLang == "ja-JP")
            {
                MessageBox.Show(ja, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(en, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static string Lang(string ja, string en)
        {
            return (GlobalData.SelectLang == "ja-JP") ? ja : en;
        }

        // 数字とBSのみ(MacroForm と同じ)
        public static void Digit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled drops the typed character; KeyChar 8 is let through so the user can
            // still delete.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        // 数字、BS、'-'
        public static void SignedDigit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The position of '-' is not checked, so text such as "1-2" can be typed; ToInt then
            // turns it into 0.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }

        // 空欄は0
        public static int ToInt(Control box)
        {
            int value;
            // TryParse also fails on text outside the int range, so "99999999999" becomes 0 just
            // like an empty box.
            if (!int.TryParse(box.Text, out value))
            {
                value = 0;
            }
            return value;
        }

        /// <summary>
        /// 矩形ｵﾌﾞｼﾞｪｸﾄの位置とｻｲｽﾞ: LocateCheck、SizeCheck、用紙内(MoveCheckOther と同じ、終端は含む)
        /// </summary>
        public static bool RectCheck(Rectangle rect)
        {
            // The checks run in order and stop at the first failure, so the user sees only one
            // message per OK.
            if (!EditData2.LocateCheck(rect.X, rect.Y))
            {
                ShowError("位置が用紙の範囲外です。", "The position is outside the page.");
                return false;
            }
            if (!EditData2.SizeCheck(rect.Width, rect.Height))
            {
                ShowError("幅と高さは2から用紙サイズまでです。", "Width and height must be from 2 to the page size.");
                return false;
            }
            // The far edge is the last pixel, X + Width - 1. With PageWidth 100 and Width 100, X =
            // 0 gives 99 and passes, while X = 1 gives 100 and fails.
            if ((rect.X + rect.Width - 1 >= GlobalData.HeaderInfo.PageWidth) || (rect.Y + rect.Height - 1 >= GlobalData.HeaderInfo.PageHeight))
            {
                ShowError("オブジェクトが用紙に収まりません。", "The object does not fit on the page.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// OK の最後: 名前が "" なら新規追加、それ以外はその名前を変更し、画面を描き直して閉じる
        /// (ｷｬﾝｾﾙと Esc は各ﾀﾞｲｱﾛｸﾞの CancelButton)
        /// </summary>
        public static void Store(Form form, StructData.SOP_COMPONENT_TYPE type, string name)
        {
            if (name == "")
            {
                // The type is cast to uint because EditData2 takes the component type as a number.
                EditData2.ItemAdd((uint)type, "");
            }
            else
            {
                EditData2.ItemChg((uint)type, name);
            }
            // The redraw comes after the add or change so that the edit view shows the new data
            // before the dialog goes away.
            ViewData.PlotData(DefineData.SELECT_VIEW_EDIT);
            // Setting DialogResult before Close lets a ShowDialog caller see OK.
            form.DialogResult = DialogResult.OK;
            form.Close();
        }

        // X、Y、幅、高さの入力欄を読む/書く
        public static Rectangle GetRect(TextBox x, TextBox y, TextBox w, TextBox h)
        {
            return new Rectangle(ToInt(x), ToInt(y), ToInt(w), ToInt(h));
        }

        public static void SetRect(Rectangle rect, TextBox x, TextBox y, TextBox w, TextBox h)
        {
            x.Text = rect.X.ToString();
            y.Text = rect.Y.ToString();
            w.Text = rect.Width.ToString();
            h.Text = rect.Height.ToString();
        }

        /// <summary>
        /// 角度欄が前の値(angle_old)から変わったら X、Y、幅、高さ欄を中心の回りに回す。今の角度を返す
        /// </summary>
        public static int RotateRect(int angle_old, ComboBox angle, TextBox x, TextBox y, TextBox w, TextBox h)
        {
            // If the index has not changed, the boxes are left alone, so choosing the same angle
            // again does not rotate twice. The caller should keep the return value as the next
            // angle_old.
            if (angle_old != angle.SelectedIndex)
            {
                Rectangle rect = GetRect(x, y, w, h);
                // The rectangle is passed by ref, and the boxes are rewritten from whatever
                // RectRotateCheck leaves in it.
                EditData2.RectRotateCheck(ref rect, angle_old, angle.SelectedIndex);
                SetRect(rect, x, y, w, h);
            }
            return angle.SelectedIndex;
        }

        // 回転後の大きさ(90度、270度は幅と高さを入れ替える)
        public static Size AngleSize(Size size, int angle)
        {
            // For example, Size(40, 10) at OBJECT_ANGLE90 gives Size(10, 40), while angles 0 and
            // 180 return the size unchanged.
            return (angle == DefineData.OBJECT_ANGLE90 || angle == DefineData.OBJECT_ANGLE270) ? new Size(size.Height, size.Width) : size;
        }
    }
}
