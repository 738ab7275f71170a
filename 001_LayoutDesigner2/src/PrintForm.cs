using System.Windows.Forms;

namespace LayoutDesigner2
{
    // PENDING: placeholder until the dialog lands.
    public partial class PrintForm : Form
    {
        public PrintForm()
        {
        }
    }
}
