using MusteriYonetimi.DataAccess;
using System.Drawing.Printing;
using System.Management;
using System.Windows.Forms;

namespace MusteriYonetimi
{
    public partial class AnaForm : Form
    {
        private delegate void SetTextDeleg(string text);
    }
}
