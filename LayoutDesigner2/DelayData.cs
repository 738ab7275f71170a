/*
 * Blocks the UI thread for the given milliseconds, processing pending window messages just before
 * and just after the sleep.
 */
using System.Threading;
using System.Windows.Forms;

namespace LayoutDesigner2
{
    /// <summary>
    /// 待ち時間(ﾒｯｾｰｼﾞ処理を止めない)
    /// </summary>
    public static class DelayData
    {
        public static void Delay(int milliseconds)
        {
            Application.DoEvents();
            Thread.Sleep(milliseconds);
            Application.DoEvents();
        }
    }
}
