using System;
using System.Windows.Forms;

namespace DrariLin
{
    public partial class FrmViewAll : Form
    {
        public string MSG;
        public FrmViewAll()
        {
        }
    }
}
