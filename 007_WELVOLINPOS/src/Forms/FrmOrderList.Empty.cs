using System.Windows.Forms;
using WELVOLIN.Controls.Controls;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Models;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmOrderList : WELVOLIN.Controls.Forms.FrmTemp1
    {
    }
}
