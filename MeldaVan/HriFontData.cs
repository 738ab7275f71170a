/*
 * Renders the string to a bitmap with the LayoutDesigner2 font renderer, makes its white pixels
 * transparent and draws it unscaled at (x, y), so only the dark dots cover the page.
 */
using System.Drawing;

namespace MeldaVan
{
    /// <summary>
    /// HRI文字をﾌﾟﾘﾝﾀﾌｫﾝﾄで描く(LayoutDesigner2.FontData のﾋﾞｯﾄﾏｯﾌﾟを黒ﾄﾞｯﾄだけ重ねる)
    /// </summary>
    internal static class FontData
    {
        internal static void DrawString(Graphics g, int x, int y, int size, int wzoom, int hzoom,
                                        string str, bool bold, bool italic, bool under)
        {
            using (Bitmap b = LayoutDesigner2.FontData.DrawString(size, wzoom, hzoom, str, bold, italic, under))
            {
                if (b == null) return;
                b.MakeTransparent(Color.White);
                g.DrawImageUnscaled(b, x, y);
            }
        }
    }
}
