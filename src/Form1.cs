using System.Windows.Forms;

namespace PriteFen
{
    public partial class Form1 : Form
    {
    }
}
