using System.Collections;
using LayoutDesigner2;
using Xunit;

namespace LayoutDesigner2.Tests
{
    public class CoreTests
    {
        [Fact]
        public void NewLayoutHasDefaultPage()
        {
            GlobalData.SelectLang = "en-US";
            GlobalData.Lang_Initialize();
            GlobalData.Initialize();
            EditData2.HeaderInit();
            Assert.Equal(100, GlobalData.EditZoomList[3]);
        }
    }
}
