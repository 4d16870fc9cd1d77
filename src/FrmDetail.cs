using System;
using System.Windows.Forms;

namespace DrariLin
{
    public partial class FrmDetail : Form
    {

        public FrmDetail()
        {
        }
    }
}
